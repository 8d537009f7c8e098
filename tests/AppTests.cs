using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using Xunit;

public class AppTests : NodeTest
{
    [Fact]
    public void InputTouchesAndJoysticks()
    {
        // The touch count node reports Input.touchCount as set here.
        Input.touchCount = 2;
        new uScriptAct_GetInputTouchCount().In(out int touches);
        Assert.Equal(2, touches);
        uScriptAct_GetJoystickNames joysticks = new uScriptAct_GetJoystickNames();
        Input.joystickNames = new[] { "Pad" };
        joysticks.In(out string[] names, out int count);
        Assert.Equal(new[] { "Pad" }, names);
        Assert.Equal(1, count);
        Assert.True(joysticks.Found);
        // A list holding only an empty name counts as no joystick: count is 0 and NotFound fires,
        // so blank entries are not counted.
        Input.joystickNames = new[] { "" };
        joysticks.In(out names, out count);
        Assert.Equal(0, count);
        Assert.True(joysticks.NotFound);
    }

    [Fact]
    public void ApplicationInfoAndExitCode()
    {
        SystemInfo.graphicsDeviceName = "GPU";
        SystemInfo.graphicsMemorySize = 1024;
        new uScriptAct_GetGraphicsDeviceInfo().In(out string name, out string version, out int memory, out int shaderLevel);
        // Version and shader level are compared with whatever the stub reports, since only the
        // name and memory size are set here.
        Assert.Equal(("GPU", SystemInfo.graphicsDeviceVersion, 1024, SystemInfo.graphicsShaderLevel), (name, version, memory, shaderLevel));
        // The exit node both requests the quit and passes 3 on as the exit code.
        new uScriptAct_EnvironmentExitWithCode().In(3);
        Assert.True(Application.QuitRequested);
        Assert.Equal(3, Application.QuitExitCode);
    }

    [Fact]
    public void ApplicationConditions()
    {
        // The test expects debug build off when it starts; turning the flag on flips this
        // condition, while debug display stays False.
        Assert.True(new uScriptCon_IsDebugBuild().False);
        Debug.isDebugBuild = true;
        Assert.True(new uScriptCon_IsDebugBuild().True);
        Assert.True(new uScriptCon_IsDebugDisplayEnabled().False);
        // Television is decided by platform: False at the start and True on tvOS.
        Assert.True(new uScriptCon_IsCurrentDeviceTelevision().False);
        Application.platform = RuntimePlatform.tvOS;
        Assert.True(new uScriptCon_IsCurrentDeviceTelevision().True);
        Assert.True(new uScriptCon_IsTouchInputSupported().False);
        Input.touchSupported = true;
        Assert.True(new uScriptCon_IsTouchInputSupported().True);
        // The graphics device counts as available unless its type is Null.
        Assert.True(new uScriptCon_IsGraphicsDeviceAvailable().True);
        SystemInfo.graphicsDeviceType = GraphicsDeviceType.Null;
        Assert.True(new uScriptCon_IsGraphicsDeviceAvailable().False);

        uScriptCon_IsNetworkReachable reachable = new uScriptCon_IsNetworkReachable();
        // Over a LAN the node answers True with lan set and carrier clear; with no network both
        // flags are clear and False fires.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        reachable.In(out bool carrier, out bool lan);
        Assert.True(reachable.True && lan && !carrier);
        Application.internetReachability = NetworkReachability.NotReachable;
        reachable.In(out carrier, out lan);
        Assert.True(reachable.False && !lan && !carrier);

        // These conditions take no input and give fixed answers here: cheats and release candidate
        // True, Amazon services, dedicated server and test automation False.
        Assert.True(new uScriptCon_IsCheatEnabled().True);
        Assert.True(new uScriptCon_IsReleaseCandidate().True);
        Assert.True(new uScriptCon_AmazonServicesAvailable().False);
        Assert.True(new uScriptCon_IsDedicatedServerBuild().False);
        Assert.True(new uScriptCon_IsTestAutomationEnabled().False);
    }

    [Fact]
    public void Scenes()
    {
        // Two scenes are registered for the build and only the first, Menu, counts as loaded, so
        // the counts come out as one loaded of two available.
        SceneManager.SetBuildScenes("Assets/Scenes/Menu.unity", "Assets/Scenes/Game.unity");
        // The new object is placed in the active scene, which is why Menu reports one root object
        // below.
        new GameObject("root");
        new uScriptAct_GetSceneCounts().In(out int loaded, out int available);
        Assert.Equal((1, 2), (loaded, available));
        new uScriptAct_GetActiveScene().In(out Scene active);
        new uScriptAct_GetSceneByIndex().In(1, out Scene byIndex);
        Assert.Equal(SceneManager.GetSceneByBuildIndex(1), byIndex);
        new uScriptAct_GetSceneByName().In("Menu", out Scene byName);
        Assert.Equal(active, byName);
        new uScriptAct_GetSceneProperties().In(active, out int index, out string name, out string path, out bool isLoaded, out int roots);
        Assert.Equal((0, "Menu", "Assets/Scenes/Menu.unity", true, 1), (index, name, path, isLoaded, roots));
        // An index past the build list and an empty name both fall back to the active scene.
        new uScriptAct_GetSceneByIndex().In(2, out Scene outOfRange);
        new uScriptAct_GetSceneByName().In("", out Scene noName);
        Assert.Equal(active, outOfRange);
        Assert.Equal(active, noName);
    }

    [Fact]
    public void AnimatorIntParameterOnEveryAnimator()
    {
        GameObject a = new GameObject("a"), plain = new GameObject("plain");
        Animator animator = a.AddComponent<Animator>();
        // The null entry and the object without an Animator are skipped; the one Animator gets
        // State set to 2.
        new uScriptAct_SetAnimatorIntParam().In(new[] { a, null, plain }, "State", 2);
        Assert.Equal(2, animator.GetInteger("State"));
    }

    [Fact]
    public void NavigationCopiesTheAgent()
    {
        GameObject o = new GameObject("agent");
        NavMeshAgent agent = o.AddComponent<NavMeshAgent>();
        agent.destination = new Vector3(5, 0, 5);
        agent.nextPosition = new Vector3(2, 0, 1);
        agent.velocity = new Vector3(1, 0, 0);
        agent.desiredVelocity = new Vector3(0, 0, 2);
        agent.speed = 4f;
        agent.angularSpeed = 90f;
        agent.acceleration = 6f;
        agent.stoppingDistance = 1.5f;
        agent.radius = 0.75f;
        agent.height = 1.8f;
        agent.obstacleAvoidanceType = ObstacleAvoidanceType.LowQualityObstacleAvoidance;
        agent.avoidancePriority = 30;
        // Each getter copies agent fields into its outputs; the set values differ from one
        // another, so the tuple checks below also catch outputs in the wrong order.
        uScriptAct_GetAgentDestination destination = new uScriptAct_GetAgentDestination();
        destination.In(o, out Vector3 target);
        Assert.Equal(new Vector3(5, 0, 5), target);
        Assert.True(destination.True);
        new uScriptAct_GetAgentNextPosition().In(o, out Vector3 next);
        new uScriptAct_GetAgentSteeringProperties().In(o, out float speed, out float angular, out float acceleration, out float stopping);
        new uScriptAct_GetAgentVelocity().In(o, out Vector3 velocity, out Vector3 desired);
        new uScriptAct_GetAvoidancePropertiesForAgent().In(o, out float radius, out float height, out ObstacleAvoidanceType quality, out int priority);
        Assert.Equal(new Vector3(2, 0, 1), next);
        Assert.Equal((4f, 90f, 6f, 1.5f), (speed, angular, acceleration, stopping));
        Assert.Equal((new Vector3(1, 0, 0), new Vector3(0, 0, 2)), (velocity, desired));
        Assert.Equal((0.75f, 1.8f, ObstacleAvoidanceType.LowQualityObstacleAvoidance, 30), (radius, height, quality, priority));

        // An object without a NavMeshAgent makes the destination node fire False.
        destination.In(new GameObject("none"), out target);
        Assert.True(destination.False);
        // A null object leaves the avoidance quality at NoObstacleAvoidance.
        new uScriptAct_GetAvoidancePropertiesForAgent().In(null, out radius, out height, out quality, out priority);
        Assert.Equal(ObstacleAvoidanceType.NoObstacleAvoidance, quality);
        // The hit node copies the five fields set on the NavMeshHit it is given.
        NavMeshHit navHit = new NavMeshHit { position = new Vector3(1, 2, 3), normal = Vector3.up, distance = 2.5f, mask = 4, hit = true };
        new uScriptAct_GetNavMeshHitProperties().In(navHit, out float distance, out bool hit, out int mask, out Vector3 normal, out Vector3 position);
        Assert.Equal((2.5f, true, 4, Vector3.up, new Vector3(1, 2, 3)), (distance, hit, mask, normal, position));
    }

    [Fact]
    public void LocalNotifications()
    {
        // Cancelling by id removes only 7 and keeps the order of the rest; cancel all then empties
        // the list.
        Prime31.EtceteraAndroid.PendingNotificationIds.AddRange(new[] { 7, 8, 9 });
        new uScriptAct_CancelLocalNotificationWithId().In(7);
        Assert.Equal(new[] { 8, 9 }, Prime31.EtceteraAndroid.PendingNotificationIds);
        new uScriptAct_CancelAllLocalNotification().In();
        Assert.Empty(Prime31.EtceteraAndroid.PendingNotificationIds);
        // Clearing the badge fires Out.
        uScriptAct_ClearAppNotificationBadge badge = new uScriptAct_ClearAppNotificationBadge();
        badge.In();
        Assert.True(badge.Out);
        // With nothing pending the count is 0 and no notification counts as received.
        new uScriptAct_GetLocalNotificationCount().In(out int count);
        Assert.Equal(0, count);
        Assert.True(new uScriptCon_HasReceivedLocalNotification().False);
    }
}
