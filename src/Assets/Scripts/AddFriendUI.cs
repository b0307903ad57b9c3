using TMPro;
using Unity.Services.Friends;
using Unity.Services.Friends.Exceptions;
using Unity.Services.Friends.Models;
using UnityEngine;

public class AddFriendUI : MonoBehaviour
{
    [SerializeField]
    TMP_InputField PlayerID;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Sends a friend request to the ID typed in PlayerID; an empty field does nothing. Service
    /// errors are logged rather than rethrown.
    /// </summary>
    public async void AddFriend()
    {
        try
        {
            //This is the code the add friend

            if (string.IsNullOrEmpty(PlayerID.text)) return;

            var relationship = await FriendsService.Instance.AddFriendAsync(PlayerID.text);

            // Only a pending request is logged; other returned relationship types pass silently.
            if (relationship.Type == RelationshipType.FriendRequest)
            {
                //RelationShip(Of type Friend Request)
                Debug.Log("Friend request sent ");
            }
        }
        catch(RelationshipsServiceException e)
        {
            Debug.Log(e);
        }


    }




}
