/*
 * Rebuilds the friend list display whenever Manager passes in the current relationships. Refresh
 * first destroys the existing rows. It then instantiates one template copy per relationship of
 * type Friend and initializes it with that member's availability and activity. Other relationship
 * types are skipped. FriendActivity is the shape the presence activity is read into.
 */
using System.Collections.Generic;
using TMPro;
using Unity.Services.Friends.Models;
using UnityEngine;
 
public class FriendsUI : MonoBehaviour
{
    [SerializeField]
    private GameObject Container;

    [SerializeField]
    private GameObject FriendObjectTemplate;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Refresh(IReadOnlyList<Relationship> friends)
    {
        ClearFriends();
        Debug.Log(friends.Count);
        foreach(var friend in friends)
        {

            if (friend.Type == RelationshipType.Friend)
            {
                GameObject friendObj = Instantiate(FriendObjectTemplate, Container.transform);
                // The null-conditional gives a null activity, instead of throwing, when the
                // presence carries none.
                friendObj.GetComponent<FriendUI>().InitializeFriendUI(friend.Member.Presence.Availability, friend.Member.Presence.GetActivity<FriendActivity>()?.Activity);

            }

        }
    }

    void ClearFriends()
    {
        // Enumerating a Transform yields its direct children. Destroy is deferred to the end of
        // the frame.
        foreach(Transform child in Container.GetComponentInChildren<Transform>())
        {
            Destroy(child.gameObject);
        }
    }
}

class FriendActivity
{
    public string Activity;
}
