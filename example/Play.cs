// The start, doing the engine's part: builds the scene, wakes the Manager, then plays each line typed as an id to add.
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

// Writes a non-public instance field by name, as the inspector would; a name that matches no such
// field makes GetField return null and the call throw.
void Set(object target, string field, object value)
{
    target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}

var template = new GameObject();
// The Image and text components sit on the template itself, so each copy made from it gets its own
// pair, which GetComponent finds when printing.
var entry = template.AddComponent<FriendUI>();
Set(entry, "presenceColor", template.AddComponent<Image>());
Set(entry, "playerActivity", template.AddComponent<TextMeshProUGUI>());
var list = new GameObject();
var scene = new GameObject();
var friendsUI = scene.AddComponent<FriendsUI>();
Set(friendsUI, "Container", list);
Set(friendsUI, "FriendObjectTemplate", template);
var manager = scene.AddComponent<Manager>();
Set(manager, "friendsUI", friendsUI);
var addFriendUI = scene.AddComponent<AddFriendUI>();
var input = scene.AddComponent<TMP_InputField>();
Set(addFriendUI, "PlayerID", input);
typeof(Manager).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manager, null);
// Each trimmed line goes to the input field before AddFriend runs; the loop ends when ReadLine
// returns null at end of input.
while (Console.ReadLine() is string line)
{
    input.text = line.Trim();
    addFriendUI.AddFriend();
    foreach (Transform child in list.transform)
    {
        Console.WriteLine($"friend: {child.gameObject.GetComponent<Image>().color} {child.gameObject.GetComponent<TextMeshProUGUI>().text}");
    }
}
