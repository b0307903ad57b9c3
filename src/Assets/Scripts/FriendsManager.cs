using System.Collections.Generic;
using Unity.Services.Friends;
using Unity.Services.Friends.Models;

using UnityEngine;

public class FriendsManager : MonoBehaviour
{
    [SerializeField]
    Transform ParentGroup;
    // Start is called before the first frame update
    [SerializeField]
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void RefreshFriends(IReadOnlyList<Relationship> friends)
    {
        foreach(Relationship relationship in friends)
        {

        }
    }




}
