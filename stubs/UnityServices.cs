// Stand-in for Unity Gaming Services; the player is named after the working folder. Friends' state is one file that
// every copy shares, $FRIENDS_STORE or friends.store in the temp folder, of lines `id` (a player), `from to` (a friend
// request) and `id Availability {activity json}` (a presence; a player's last counts).
using System.Text.Json;
using Unity.Services.Authentication;
using Unity.Services.Friends.Exceptions;
using Unity.Services.Friends.Models;
using Unity.Services.Friends.Notifications;

namespace Unity.Services.Core
{
    public static class UnityServices
    {
        /// <summary>
        /// Completes at once and sets nothing up, while the real call initializes Unity Gaming
        /// Services.
        /// </summary>
        public static Task InitializeAsync() => Task.CompletedTask;
    }
}

namespace Unity.Services.Authentication
{
    public class AuthenticationService
    {
        public static AuthenticationService Instance = new();
        public string PlayerId;

        public Task SignInAnonymouslyAsync()
        {
            PlayerId = Path.GetFileName(Directory.GetCurrentDirectory());
            return Task.CompletedTask;
        }
    }
}

namespace Unity.Services.Friends
{
    public class FriendsService
    {
        public static FriendsService Instance = new();
        /// <summary>
        /// Nothing in this stub raises PresenceUpdated, unlike the real service, which raises it
        /// when a friend's presence changes.
        /// </summary>
        public event Action<IPresenceUpdatedEvent> PresenceUpdated;
        public event Action<IRelationshipAddedEvent> RelationshipAdded;
        string path = Environment.GetEnvironmentVariable("FRIENDS_STORE") ?? Path.Combine(Path.GetTempPath(), "friends.store");
        string me => AuthenticationService.Instance.PlayerId;

        public IReadOnlyList<Relationship> Friends => Relationships(RelationshipType.Friend);
        public IReadOnlyList<Relationship> IncomingFriendRequests => Relationships(RelationshipType.FriendRequest);

        public Task InitializeAsync()
        {
            File.AppendAllText(path, me + "\n");
            return Task.CompletedTask;
        }

        public Task<Relationship> AddFriendAsync(string id)
        {
            var lines = File.ReadAllLines(path);
            if (id == me || !lines.Contains(id))
            {
                return Task.FromException<Relationship>(new RelationshipsServiceException());
            }
            File.AppendAllText(path, me + " " + id + "\n");
            var relationship = Make(lines, lines.Contains(id + " " + me) ? RelationshipType.Friend : RelationshipType.FriendRequest, id);
            RelationshipAdded?.Invoke(relationship);
            return Task.FromResult(relationship);
        }

        List<Relationship> Relationships(RelationshipType type)
        {
            var lines = File.ReadAllLines(path);
            return lines.Select(line => line.Split(' ')).Where(pair => pair.Length == 2 && pair[1] == me && lines.Contains(me + " " + pair[0]) == (type == RelationshipType.Friend))
                .Select(pair => pair[0]).Distinct().Select(id => Make(lines, type, id)).ToList();
        }

        Relationship Make(string[] lines, RelationshipType type, string id)
        {
            var presence = lines.Select(line => line.Split(' ', 3)).LastOrDefault(parts => parts.Length == 3 && parts[0] == id) ?? new[] { id, "Unknown", "null" };
            var member = new Member { Id = id, Presence = new Presence { Availability = Enum.Parse<PresenceAvailabilityOptions>(presence[1]), activity = presence[2] } };
            return new Relationship { Type = type, Member = member };
        }
    }
}

namespace Unity.Services.Friends.Models
{
    public enum RelationshipType
    {
        Friend, FriendRequest
    }

    public enum PresenceAvailabilityOptions
    {
        Unknown, Online, Busy, Away
    }

    public class Relationship : IRelationshipAddedEvent
    {
        public RelationshipType Type;
        public Member Member;
    }

    public class Member
    {
        public string Id;
        public Presence Presence;
    }

    public class Presence
    {
        public PresenceAvailabilityOptions Availability;
        internal string activity;

        public T GetActivity<T>() => JsonSerializer.Deserialize<T>(activity, new JsonSerializerOptions { IncludeFields = true });
    }
}

namespace Unity.Services.Friends.Exceptions
{
    public class RelationshipsServiceException : Exception
    {
    }
}

namespace Unity.Services.Friends.Notifications
{
    public interface IPresenceUpdatedEvent
    {
        Presence Presence { get; }
    }

    public interface IRelationshipAddedEvent
    {
    }
}
