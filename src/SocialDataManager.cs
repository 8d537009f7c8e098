using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The social data a manager has loaded: the users with their names and high scores, the received requests
/// (Facebook app requests or Game Center score challenges) and the ids a request was sent to.
/// </summary>
public class SocialDataManager
{
	/// <summary>The user lists an index refers to: load order, high scores ascending, received requests ascending.</summary>
	public enum UserListType
	{
		Friends = 0,
		HighScores,
		ReceivedRequests
	}

	class User
	{
		public string Id;
		public string FullName;
		public bool Installed;
		public bool HasScore;
		public int HighScore;
		public Texture2D ProfilePic;
	}

	class Request
	{
		public string FromId;
		public int Value;
	}

	readonly List<User> users = new List<User>();
	readonly List<Request> received = new List<Request>();
	readonly HashSet<string> sentTo = new HashSet<string>();

	// Loading, done by the managers as their service answers (not called by nodes).

	public void ClearUsers()
	{
		users.Clear();
	}

	public void AddUser(string id, string fullName, bool installed)
	{
		users.Add(new User { Id = id, FullName = fullName, Installed = installed });
	}

	/// <summary>Sets the high score of a loaded user; unknown ids are ignored.</summary>
	public void SetHighScore(string id, int score)
	{
		User user = Find(id);
		if (user != null)
		{
			user.HasScore = true;
			user.HighScore = score;
		}
	}

	public void SetProfilePic(string id, Texture2D pic)
	{
		User user = Find(id);
		if (user != null)
		{
			user.ProfilePic = pic;
		}
	}

	public void ClearReceivedRequests()
	{
		received.Clear();
	}

	public void AddReceivedRequest(string fromId, int value)
	{
		received.Add(new Request { FromId = fromId, Value = value });
	}

	public void MarkSent(string id)
	{
		if (!string.IsNullOrEmpty(id))
		{
			sentTo.Add(id);
		}
	}

	// Queries.

	User Find(string id)
	{
		return users.Find(u => u.Id == id);
	}

	// Both views are stable sorts: equal values keep load order.
	List<User> ScoreList()
	{
		return users.Where(u => u.HasScore).OrderBy(u => u.HighScore).ToList();
	}

	List<Request> RequestList()
	{
		return received.OrderBy(r => r.Value).ToList();
	}

	public int GetTotalRequestCount()
	{
		return received.Count;
	}

	/// <summary>Loaded users a request was sent to, and loaded users a request was received from.</summary>
	public void GetUserCountsWithRequest(out int sentCount, out int receivedCount)
	{
		sentCount = users.Count(u => sentTo.Contains(u.Id));
		receivedCount = users.Count(u => HasRequestBeenReceivedFromUser(u.Id));
	}

	/// <summary>The value at the index of the ascending received list, or 0.</summary>
	public int GetRequestValueAtIndex(int index)
	{
		List<Request> list = RequestList();
		return (index >= 0 && index < list.Count) ? list[index].Value : 0;
	}

	public int GetFullNameList(List<string> fullNames)
	{
		fullNames.AddRange(users.Select(u => u.FullName));
		return users.Count;
	}

	public void GetHighScoreWithId(string id, out int score)
	{
		User user = Find(id);
		score = (user != null && user.HasScore) ? user.HighScore : 0;
	}

	/// <summary>Appends the names and scores of the users with a score, ascending by score.</summary>
	public int GetHighScoreList(List<string> fullNames, List<string> highScores)
	{
		List<User> list = ScoreList();
		foreach (User user in list)
		{
			fullNames.Add(user.FullName);
			highScores.Add(user.HighScore.ToString(CultureInfo.InvariantCulture));
		}
		return list.Count;
	}

	public void GetNameWithId(string id, out string fullName)
	{
		User user = Find(id);
		fullName = (user != null) ? user.FullName : string.Empty;
	}

	/// <summary>
	/// The first user of the ascending score list whose score is strictly greater than score, other than
	/// excludedId (empty excludes nobody): its id, score and index in the list; "", 0 and -1 if none.
	/// </summary>
	public string GetIdOfUserWithNextHighestScore(int score, string excludedId, out int nextScore, out int sortedIndex)
	{
		List<User> list = ScoreList();
		sortedIndex = list.FindIndex(u => u.HighScore > score && (string.IsNullOrEmpty(excludedId) || u.Id != excludedId));
		nextScore = (sortedIndex < 0) ? 0 : list[sortedIndex].HighScore;
		return (sortedIndex < 0) ? string.Empty : list[sortedIndex].Id;
	}

	/// <summary>The same over the ascending received list: the sender id, the value and its index.</summary>
	public string GetIdOfUserWithNextHighestRequestValue(int score, out int value, out int sortedIndex)
	{
		List<Request> list = RequestList();
		sortedIndex = list.FindIndex(r => r.Value > score);
		value = (sortedIndex < 0) ? 0 : list[sortedIndex].Value;
		return (sortedIndex < 0) ? string.Empty : list[sortedIndex].FromId;
	}

	public bool HasRequestBeenSentToUser(string id)
	{
		return !string.IsNullOrEmpty(id) && sentTo.Contains(id);
	}

	public bool HasRequestBeenReceivedFromUser(string id)
	{
		return !string.IsNullOrEmpty(id) && received.Exists(r => r.FromId == id);
	}

	public void GetUserCounts(out int total, out int installed)
	{
		total = users.Count;
		installed = users.Count(u => u.Installed);
	}

	/// <summary>The id at the index of the list the type selects (for requests, the sender), or "".</summary>
	public string GetUserIdAtIndex(int index, UserListType listType)
	{
		List<string> ids = (listType == UserListType.HighScores) ? ScoreList().Select(u => u.Id).ToList()
			: (listType == UserListType.ReceivedRequests) ? RequestList().Select(r => r.FromId).ToList()
			: users.Select(u => u.Id).ToList();
		return (index >= 0 && index < ids.Count) ? ids[index] : string.Empty;
	}

	public void GetProfilePicWithId(string id, out Texture2D pic)
	{
		User user = Find(id);
		pic = (user != null) ? user.ProfilePic : null;
	}
}
