/*
 * Starts the Unity services and keeps the friend list display current. Awake initializes the core
 * services, signs in anonymously and initializes Friends, awaiting each step in turn. Init then
 * subscribes to presence and relationship events, fills the list and answers pending incoming
 * requests.
 */
using System;
using UnityEngine;
using Unity.Services.Core;
using Unity.Services.Authentication;
using Unity.Services.Friends;
using Unity.Services.Friends.Notifications;


public class Manager : MonoBehaviour
{

    [SerializeField]
    private FriendsUI friendsUI;

    private async void Awake()
    {
        // Each step is awaited before the next, so Friends is initialized only after the player
        // has signed in.
        await UnityServices.InitializeAsync();
        await AuthenticationService.Instance.SignInAnonymouslyAsync();
        await FriendsService.Instance.InitializeAsync();

        Init();
    }

    void presenceUpdated(IPresenceUpdatedEvent obj)
    {
        Debug.Log(obj.Presence);
    }

    void Init()
    {
        Debug.Log("Initialized");
        FriendsService.Instance.PresenceUpdated += presenceUpdated;
        FriendsService.Instance.RelationshipAdded += relationshipAdded;

        Debug.Log(AuthenticationService.Instance.PlayerId);
        RefreshFriends();
        acceptfriends();
    }

    void acceptfriends()
    {
        // For each pending request, AddFriendAsync is called with the sender's Id.
        foreach(var request in FriendsService.Instance.IncomingFriendRequests)
        {
            FriendsService.Instance.AddFriendAsync(request.Member.Id);
        }
    }


    /// <summary>
    /// Any added relationship rebuilds the whole list from the current Friends collection.
    /// </summary>
    private void relationshipAdded(IRelationshipAddedEvent obj)
    {
        RefreshFriends();
    }

    void RefreshFriends()
    {
        friendsUI.Refresh(FriendsService.Instance.Friends);
        Debug.Log("Friends refreshed");
    }

}


class LobbyInvite
{
    public string lobbyId;
}
