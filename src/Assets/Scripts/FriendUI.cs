/*
 * Shows one friend's row in the list. InitializeFriendUI tints the presence image to match the
 * friend's availability and writes the activity text into the label.
 */
using TMPro;
using Unity.Services.Friends.Models;
using UnityEngine;
using UnityEngine.UI;

public class FriendUI : MonoBehaviour
{

    [SerializeField]
    private Button block;


    [SerializeField]
    private Button removeFriend;


    [SerializeField]
    private Image presenceColor;

    [SerializeField]
    private TextMeshProUGUI playerActivity;


    public void InitializeFriendUI(PresenceAvailabilityOptions options, string activity)
    {

        presenceColor.color = PresenceColor(options); 
        // The activity can be null when the friend has no activity set, because FriendsUI reads it
        // with a null-conditional.
        playerActivity.text = activity;

    }


    Color PresenceColor(PresenceAvailabilityOptions options)
    {
        switch (options)
        {
            case PresenceAvailabilityOptions.Online:
                return Color.green;
            case PresenceAvailabilityOptions.Away: 
                return Color.blue;
            case PresenceAvailabilityOptions.Busy:
                return Color.red;
            // Any availability other than Online, Away or Busy falls back to white.
            default: 
                return Color.white;
        }
    }
}
