using System;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class SocialTests : NodeTest
{
    // Fixture F: users in load order, received requests (from, value), sent to {"1"}; the local user is "9".
    static void LoadF(SocialDataManager d)
    {
        d.AddUser("1", "Ann Lee", true);
        d.AddUser("2", "Bob Ray", true);
        d.AddUser("9", "Me Too", true);
        d.AddUser("5", "Cy Noscore", false);
        d.SetHighScore("1", 50);
        d.SetHighScore("2", 120);
        d.SetHighScore("9", 80);
        d.AddReceivedRequest("2", 200);
        d.AddReceivedRequest("1", 90);
        d.AddReceivedRequest("2", 100);
        d.MarkSent("1");
    }

    // Fixture F on the Facebook stand-in: "9" signs in with friends, scores and requests; the manager loads them.
    static void SignInF()
    {
        FacebookService.UserId = "9";
        FacebookService.UserName = "Me Too";
        FacebookService.Friends.Add(new FacebookService.Friend { Id = "1", Name = "Ann Lee", Installed = true });
        FacebookService.Friends.Add(new FacebookService.Friend { Id = "2", Name = "Bob Ray", Installed = true });
        FacebookService.Friends.Add(new FacebookService.Friend { Id = "5", Name = "Cy Noscore", Installed = false });
        FacebookService.Scores["1"] = 50;
        FacebookService.Scores["2"] = 120;
        FacebookService.Scores["9"] = 80;
        FacebookService.ReceivedRequests.Add(new KeyValuePair<string, int>("2", 200));
        FacebookService.ReceivedRequests.Add(new KeyValuePair<string, int>("1", 90));
        FacebookService.ReceivedRequests.Add(new KeyValuePair<string, int>("2", 100));
        FacebookService.SentRequests.Add("1");
        _ = FacebookDataManager.Instance; // in the scene, as a game has it
        Tick(3);
    }

    [Fact]
    public void FacebookQueriesReadTheLoadedData()
    {
        new uScriptAct_FB_GetAppRequestCount().In(out int total, out int from, out int to);
        Assert.Equal((0, 0, 0), (total, from, to));
        new uScriptAct_FB_GetFullNames().In(out int count, out string[] names);
        Assert.Equal(0, count);
        Assert.Empty(names);

        SignInF();
        new uScriptAct_FB_GetAppRequestCount().In(out total, out from, out to);
        Assert.Equal((3, 2, 1), (total, from, to));
        var valueAt = new uScriptAct_FB_GetAppRequestValueAtIndex();
        valueAt.In(1, out int value);
        Assert.Equal(100, value);
        valueAt.In(7, out value);
        Assert.Equal(0, value);
        new uScriptAct_FB_GetFullNames().In(out count, out names);
        Assert.Equal(4, count);
        Assert.Equal(new[] { "Me Too", "Ann Lee", "Bob Ray", "Cy Noscore" }, names);
        new uScriptAct_FB_GetHighScores().In(out count, out names, out string[] scores);
        Assert.Equal(3, count);
        Assert.Equal(new[] { "Ann Lee", "Me Too", "Bob Ray" }, names);
        Assert.Equal(new[] { "50", "80", "120" }, scores);
        var scoreWithId = new uScriptAct_FB_GetHighScoreWithId();
        scoreWithId.In("2", out string score, out int scoreInt);
        Assert.Equal(("120", 120), (score, scoreInt));
        scoreWithId.In("77", out score, out scoreInt);
        Assert.Equal(("0", 0), (score, scoreInt));
        scoreWithId.In("5", out score, out scoreInt);
        Assert.Equal(("0", 0), (score, scoreInt));
        var nameWithId = new uScriptAct_FB_GetNameWithId();
        nameWithId.In("1", out string name);
        Assert.Equal("Ann Lee", name);
        nameWithId.In("77", out name);
        Assert.Equal("", name);
        var issued = new uScriptCon_FB_HasAppRequestBeenIssued();
        issued.In("1");
        Assert.True(issued.True);
        issued.In("2");
        Assert.True(issued.False);
        issued.In(null);
        Assert.True(issued.False);
        var received = new uScriptCon_FB_HasAppRequestBeenReceived();
        received.In("2");
        Assert.True(received.True);
        received.In("9");
        Assert.True(received.False);

        FacebookService.UserId = null;
        Tick();
        new uScriptAct_FB_GetFullNames().In(out count, out names);
        Assert.Equal(0, count);
    }

    [Theory]
    [InlineData(60, false, false, "9", false, 1, true)]
    [InlineData(85, true, false, "1", true, 0, true)]
    [InlineData(60, false, true, "2", false, 2, true)]
    [InlineData(500, true, false, "", false, -1, false)]
    [InlineData(150, true, false, "2", true, 2, true)]
    [InlineData(80, false, false, "2", false, 2, true)]
    [InlineData(100, true, false, "2", false, 2, true)]
    public void NextHighestScoreIsStrictlyGreaterAndSkipsTheExcludedUser(int score, bool requests, bool excludeLocal, string id, bool isRequest, int index, bool success)
    {
        SignInF();
        var node = new uScriptAct_FB_GetNextHighestScore();
        node.In(score, requests, out string gotId, out bool gotIsRequest, out int gotIndex, excludeLocal);
        Assert.Equal((id, isRequest, index), (gotId, gotIsRequest, gotIndex));
        Assert.Equal(success, node.Success);
        Assert.Equal(!success, node.Failure);
        Assert.True(node.Out);
    }

    [Fact]
    public void FacebookSessionAsksTheService()
    {
        var loggedIn = new uScriptCon_FB_IsLoggedIn();
        loggedIn.In();
        Assert.True(loggedIn.False);
        var activate = new uScriptAct_FB_ActivateApp();
        activate.In();
        Assert.True(activate.Out);
        Assert.Equal(1, FacebookService.Activations);
        FacebookService.UserId = "9";
        loggedIn.In();
        Assert.True(loggedIn.True);
    }

    [Fact]
    public void GameCenterQueriesReadTheLoadedData()
    {
        LoadF(GameCenterDataManager.Instance.Data);
        new uScriptAct_GC_GetUserCount().In(out int total, out int installed);
        Assert.Equal((4, 3), (total, installed));
        var idAt = new uScriptAct_GC_GetUserIdFromIndex();
        idAt.In(1, SocialDataManager.UserListType.HighScores, out string id);
        Assert.Equal("9", id);
        idAt.In(1, default(SocialDataManager.UserListType), out id);
        Assert.Equal("2", id);
        idAt.In(0, SocialDataManager.UserListType.ReceivedRequests, out id);
        Assert.Equal("1", id);
        idAt.In(9, SocialDataManager.UserListType.Friends, out id);
        Assert.Equal("", id);
        new uScriptAct_GC_GetReceivedChallengeCount().In(out int from, out int fromUsers, out int to);
        Assert.Equal((3, 2, 1), (from, fromUsers, to));
        new uScriptAct_GC_GetReceivedChallengeValueAtIndex().In(1, out int value);
        Assert.Equal(100, value);
        var sent = new uScriptCon_GC_HasScoreChallengeBeenIssued();
        sent.In("1");
        Assert.True(sent.True);
        var received = new uScriptCon_GC_HasScoreChallengeBeenReceived();
        received.In("9");
        Assert.True(received.False);
    }

    [Fact]
    public void ProfilePicComesFromTheCacheOrTheService()
    {
        LoadF(GameCenterDataManager.Instance.Data);
        Texture2D photo = new Texture2D(2, 2);
        GameCenterService.Photos["2"] = photo;
        var node = new uScriptAct_GC_GetProfilePicWithId();

        node.In("", out Texture2D pic);
        Assert.False(node.Out);
        Assert.Null(pic);

        node.In("2", out pic);
        Assert.True(node.Out);
        Assert.Null(pic);
        Texture2D driven = null;
        bool succeeded = false;
        Drive(() => { bool more = node.DrivenUpdate(out driven); succeeded |= node.Succeed; return more; });
        Assert.True(succeeded);
        Assert.Same(photo, driven);

        node.In("2", out pic);
        Assert.Same(photo, pic);
        Assert.True(node.DrivenUpdate(out _));
        Assert.True(node.Succeed);
        Assert.False(node.DrivenUpdate(out _));

        node.In("1", out pic);
        bool failed = false;
        Drive(() => { bool more = node.DrivenUpdate(out driven); failed |= node.Failed; return more; });
        Assert.True(failed);
        Assert.Null(driven);
    }

    [Fact]
    public void GameCenterActionsGoThroughTheService()
    {
        GameObject owner = new GameObject("graph");
        GameCenterService.PlayerId = "9";
        GameCenterService.Friends.Add(new GameCenterService.Friend { Id = "2", Name = "Bob Ray", Installed = true });
        GameCenterService.Friends[0].Scores["lb"] = 120;
        GameCenterService.ReceivedChallenges.Add(new KeyValuePair<string, long>("2", 300));

        var login = new uScriptAct_GC_Login();
        int logins = 0;
        login.LoginSucceed += (s, e) => logins++;
        login.In();
        Assert.True(login.Out);
        Tick();
        Assert.Equal(1, logins);

        var friends = new uScriptAct_GC_RefreshFriendList();
        friends.In(false, "lb");
        Assert.True(friends.Refreshing);
        Tick(2);
        new uScriptAct_GC_GetUserCount().In(out int total, out _);
        Assert.Equal(1, total);
        new uScriptAct_GC_GetUserIdFromIndex().In(0, SocialDataManager.UserListType.HighScores, out string top);
        Assert.Equal("2", top);
        friends.In(false, "lb");
        Assert.True(friends.UsingCache);
        friends.In(false, "other");
        Assert.True(friends.Refreshing);
        friends.In(true, "other");
        Assert.True(friends.Refreshing);

        var challenges = new uScriptAct_GC_RefreshReceivedChallenges();
        challenges.In(false);
        Assert.True(challenges.Refreshing);
        challenges.In(false);
        Assert.True(challenges.UsingCache);
        Tick();
        new uScriptAct_GC_GetReceivedChallengeValueAtIndex().In(0, out int value);
        Assert.Equal(300, value);

        var post = new uScriptAct_GC_PostUserScore();
        post.SetParent(owner);
        int posted = 0;
        post.Finished += (s, e) => posted++;
        post.In(10, 20, "lb");
        Tick();
        Assert.Equal(1, posted);
        new uScriptAct_GC_PostUserAchievementProgress().In("ach", 150f);

        var issue = new uScriptAct_GC_IssueScoreChallenge();
        issue.SetParent(owner);
        int issued = 0;
        issue.Finished += (s, e) => issued++;
        issue.In(100, "lb", "Beat me", new[] { "2" });
        Assert.Equal(0, issued);
        Tick();
        Assert.Equal(1, issued);
        var sent = new uScriptCon_GC_HasScoreChallengeBeenIssued();
        sent.In("2");
        Assert.True(sent.True);
        new uScriptAct_GC_GetReceivedChallengeCount().In(out _, out _, out int sentCount);
        Assert.Equal(1, sentCount);
        Assert.Contains("ReportScore 10 lb", GameCenterService.Calls);
        Assert.Contains("ReportProgress ach 100", GameCenterService.Calls);
        Assert.Contains("IssueChallenge 100 lb Beat me 2", GameCenterService.Calls);

        owner.SetActive(false);
        issue.In(100, "lb", "Again", new[] { "2" });
        Tick();
        Assert.Equal(1, issued);
    }

    [Fact]
    public void GameCenterSignedOutSendsNothing()
    {
        GameObject owner = new GameObject("graph");
        var login = new uScriptAct_GC_Login();
        int succeeded = 0, failed = 0;
        login.LoginSucceed += (s, e) => succeeded++;
        login.LoginFailed += (s, e) => failed++;
        login.In();
        Tick();
        Assert.Equal((0, 1), (succeeded, failed));

        var friends = new uScriptAct_GC_RefreshFriendList();
        friends.In(true, "lb");
        Assert.True(friends.UsingCache);
        var challenges = new uScriptAct_GC_RefreshReceivedChallenges();
        challenges.In(true);
        Assert.True(challenges.UsingCache);

        var post = new uScriptAct_GC_PostUserScore();
        post.SetParent(owner);
        int posted = 0;
        post.Finished += (s, e) => posted++;
        post.In(10, 20, "lb");
        Assert.Equal(1, posted);
        var issue = new uScriptAct_GC_IssueScoreChallenge();
        issue.SetParent(owner);
        int issued = 0;
        issue.Finished += (s, e) => issued++;
        issue.In(100, "lb", "Beat me", new[] { "2" });
        Assert.Equal(1, issued);
        new uScriptAct_GC_PostUserAchievementProgress().In("ach", 50f);
        Assert.Equal(new[] { "Authenticate" }, GameCenterService.Calls);
        Assert.False(GameCenterDataManager.Instance.Data.HasRequestBeenSentToUser("2"));
    }

    [Fact]
    public void GameCenterInertNodesFireOut()
    {
        new uScriptAct_GC_GetUserId().In(out string id);
        Assert.Equal("", id);
        var loggedIn = new uScriptCon_GC_IsLoggedIn();
        loggedIn.In();
        Assert.True(loggedIn.False);
        var reset = new uScriptAct_GC_ResetAchievements();
        reset.In();
        var achievements = new uScriptAct_GC_ShowAchievementDisplay();
        achievements.In();
        var board = new uScriptAct_GC_ShowLeaderboardDisplay();
        board.In(uScriptAct_GC_ShowLeaderboardDisplay.TimeScope.AllTime, "lb");
        Assert.True(reset.Out && achievements.Out && board.Out);
    }

    [Fact]
    public void GooglePlayGamesSignsInPostsAndShows()
    {
        PlayGamesPlatform gp = PlayGamesPlatform.Instance;
        var loggedIn = new uScriptCon_GP_IsLoggedIn();
        loggedIn.In();
        Assert.True(loggedIn.False);

        var post = new uScriptAct_GP_PostUserScore();
        post.In(500, 900, "lb");
        new uScriptAct_GP_ShowAchievementDisplay().In();
        Assert.True(post.Out);
        Assert.Empty(gp.Calls);

        var login = new uScriptAct_GP_Login();
        int succeeded = 0, failed = 0;
        login.LoginSucceed += (s, e) => succeeded++;
        login.LoginFailed += (s, e) => failed++;
        login.In();
        Assert.Equal((0, 0), (succeeded, failed));
        Tick();
        Assert.Equal((0, 1), (succeeded, failed));
        Assert.True(login.Out);

        gp.SignInSucceeds = true;
        login.In();
        Tick();
        Assert.Equal((1, 1), (succeeded, failed));
        loggedIn.In();
        Assert.True(loggedIn.True);

        int posts = 0;
        post.PostSucceed += (s, e) => posts++;
        post.In(500, 900, "lb");
        Assert.True(post.Out);
        var achievement = new uScriptAct_GP_PostUserAchievementProgress();
        achievement.PostSucceed += (s, e) => posts++;
        achievement.In("ach", 50f);
        Assert.True(achievement.Out);
        Tick();
        Assert.Equal(2, posts);
        Assert.False(post.Out || achievement.Out);
        new uScriptAct_GP_ShowAchievementDisplay().In();
        new uScriptAct_GP_ShowLeaderboardDisplay().In("lb");
        Assert.Equal(new[] { "Authenticate", "Authenticate", "ReportScore 500 lb", "ReportProgress ach 50", "ShowAchievementsUI", "ShowLeaderboardUI lb" }, gp.Calls);

        new uScriptAct_GP_Logout().In();
        loggedIn.In();
        Assert.True(loggedIn.False);
    }

    [Fact]
    public void MegacoolStartsAndShares()
    {
        new uScriptAct_MC_Start().In();
        Assert.Equal(1, Megacool.Instance.Starts);
        var share = new uScriptAct_MC_Share();
        share.In("Hi", "fb.png", "/level/3", "abc");
        share.In("Yo", "fb.png", "", "");
        Assert.Equal("Yo", Megacool.Instance.SharingText);
        MegacoolShareConfig config = Megacool.Instance.Shares[0];
        Assert.Equal("/level/3", config.Url.OriginalString);
        Assert.Equal(new Dictionary<string, string> { [uScript_Megacool.DataParameterKey] = "abc" }, config.Data);
        Assert.Equal("fb.png", config.FallbackImage);
        Assert.Empty(Megacool.Instance.Shares[1].Data);
        Megacool.Instance = null;
        share.In("Hi", "fb.png", "/level/3", "abc");
        Assert.True(share.Out);
    }

    [Fact]
    public void ReplayNodesDoNothingWithoutEveryplay()
    {
        var supported = new uScriptCon_IsReplaySupported();
        supported.In();
        Assert.True(supported.False);
        var meta = new uScriptAct_SetReplayMetaData();
        meta.In(null, null);
        var flags = new uScriptAct_SetReplayPerformanceFlags();
        flags.In(true, false);
        var start = new uScriptAct_StartReplayRecording();
        start.In();
        Assert.True(meta.Out && flags.Out && start.Out);
    }

    [Fact]
    public void SharePromptsFollowTheSharingInterface()
    {
        var facebook = new uScriptCon_FB_IsSharePromptAvailable();
        var twitter = new uScriptCon_TW_IsSharePromptAvailable();
        var sheet = new uScriptCon_IsShareInterfaceAvailable();
        facebook.In();
        twitter.In();
        sheet.In();
        Assert.True(facebook.False && twitter.False && sheet.False);
        NativeSharing.FacebookAvailable = true;
        NativeSharing.ShareSheetAvailable = true;
        facebook.In();
        twitter.In();
        sheet.In();
        Assert.True(facebook.True && twitter.False && sheet.True);
    }

    [Fact]
    public void GameCircleIsNeverReady()
    {
        var ready = new uScriptCon_AGC_IsReady();
        ready.In();
        Assert.True(ready.False);
    }
}
