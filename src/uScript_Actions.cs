/*
 * Defines graph action nodes that each read one piece of state from a Unity object, the screen,
 * the clock or the platform and return it through out parameters. Each class has an In method that
 * does the work and an Out property that returns true unconditionally. The nodes that take a
 * target set their outputs to a default value first (zero, null, false or identity). They then
 * check the target and its component and return early, leaving the defaults, when either is
 * missing. The three spline-query nodes keep the last target and its Spline component on the node
 * instance, so repeated calls on the same object skip GetComponent. The Instantiate node is the
 * only one here that creates a new object instead of reading one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Takes a particle effect instance from a pool held by the ParticleManager singleton, keyed by the
/// prefab's ParticleSystem, and does not instantiate one itself.
/// </summary>
[FriendlyNameAttribute("Get Pooled Particle", "Retrieves a pooled Particle Effect instance that can optionally have its pool availability manage automatically.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2016 by Northwind Pixel Works")]
[NodeToolTip("Retrieves a pooled Particle Effect instance that can optionally have its pool availability manage automatically.")]
public class uScriptAct_GetParticlePooled : uScriptLogic
{
    /// <summary>
    /// Returns true even when In produced a null instance, so it gives no success signal. A failed
    /// lookup shows only as a null output.
    /// </summary>
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Particle System", "The Particle System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject, [FriendlyNameAttribute("Managed", "Should the pool availability of the pooled Particle System instance be managed automatically based off its playback / active state?")] bool manageAvailability, [FriendlyNameAttribute("Particle System Instance", "The retrieved pooled Particle System Game Object instance. Null if no pool was found or the pool is exhausted.")] out GameObject effectInstanceObject )
    {
        // Assigned before any early return so that every exit path leaves the out parameter set,
        // and any failure reads as null.
        effectInstanceObject = null;

        // With no graphics device the pool is never queried and the output stays null.
        if (!DeviceQualitySettings.HasGraphicsDevice)
        {
            return;
        }

        if (effectObject == null)
        {
            return;
        }

        // GetComponent looks only at the prefab object itself. A prefab whose ParticleSystem sits
        // on a child yields null here and the node returns null.
        ParticleSystem prefab = effectObject.GetComponent<ParticleSystem>();
        if (prefab == null)
        {
            return;
        }

        // manageAvailability is passed through unchanged, and ParticleManager decides what it
        // does. A null result from the manager ends the call with a null output.
        ParticleSystem effect = SingletonMonoBehavior<ParticleManager>.Instance.GetParticleInstance(prefab, manageAvailability);
        if (effect == null)
        {
            return;
        }

        // Hands back the instance's GameObject rather than the ParticleSystem component, so the
        // output has the same type as the input.
        effectInstanceObject = effect.gameObject;

    }
}

/// <summary>
/// Reads the start speed range from the main module of a ParticleSystem on the target object.
/// </summary>
[FriendlyNameAttribute("Get Particle Start Speed", "Gets the start speed of a particle effect instance.")]
[NodeToolTip("Gets the start speed of a particle effect instance.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2015 by Northwind Pixel Works")]
public class uScriptAct_GetParticleStartSpeed : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Particle System", "The System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject, [FriendlyNameAttribute("Start Speed Min", "The minimum start speed for the Particle System.")] out float startSpeedMin, [FriendlyNameAttribute("Start Speed Max", "The maximum start speed for the Particle System.")] out float startSpeedMax )
    {
        // Both outputs start at 0, so a null target or a missing ParticleSystem yields a range of
        // 0 to 0.
        startSpeedMin = startSpeedMax = 0;

        if (effectObject == null)
        {
            return;
        }

        ParticleSystem pSystem = effectObject.GetComponent<ParticleSystem>();
        if (pSystem == null)
        {
            return;
        }

        // The start speed curve is sampled at time 0 for the min output and at time 1 for the max
        // output, with the lerp factor picking the lower or upper of two constants or curves.
        startSpeedMin = pSystem.main.startSpeed.Evaluate(0, 0);
        // With a Two Constants setting of 2 and 5, this gives a min of 2 and a max of 5. With a
        // single constant, both outputs equal that constant.
        startSpeedMax = pSystem.main.startSpeed.Evaluate(1, 1);
    }
}

/// <summary>
/// Returns the material assigned to a Projector component on the target object.
/// </summary>
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
[NodePath("Actions/Camera")]
[NodeToolTip("Retrieves the Target Projector's Material.")]
[FriendlyNameAttribute("Get Projector Material", "Retrieves the Target Projector's Material.")]
public class uScriptAct_GetProjectorMaterial : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Projector component.")] GameObject projectorObject, [FriendlyNameAttribute("Material", "The Target Projector's Material.")] out Material material )
    {
        material = null;

        if (projectorObject == null)
        {
            return;
        }

        // Only a Projector on the target itself is found, because children are not searched. A
        // missing component leaves the material null.
        Projector	projector = projectorObject.GetComponent<Projector>( );
        if ( projector == null )
        {
            return;
        }

        // get the Projector's material
        material = projector.material;
    }
}

/// <summary>
/// Returns the world-space bounding box of whatever Renderer the target carries.
/// </summary>
[FriendlyNameAttribute("Get Renderer Bounds", "Gets the bounds of a Renderer component on a Target Game Object in world space.")]
[NodeToolTip("Gets the bounds of a Renderer component on a Target Game Object in world space.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2016 by Northwind Pixel Works")]
public class uScriptAct_GetRendererBounds : uScriptLogic
{
    /// <summary>
    /// A default Bounds has a zero center and zero size, and it is the result whenever the target
    /// or its Renderer is missing. Bounds is a struct, so assigning it copies the value and the
    /// shared field is never changed.
    /// </summary>
    private static Bounds nullBounds = new Bounds();

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a type of Renderer component.")] GameObject rendererObject, [FriendlyNameAttribute("Bounds", "The bounds of the Target Game Object's Renderer component in world space.")] out Bounds bounds )
    {
        // reset outs
        bounds = nullBounds;

        // A null target returns the default bounds without touching any component.
        if ( rendererObject == null )
        {
            return;
        }

        // get the attached Renderer
        Renderer renderer = rendererObject.GetComponent<Renderer>();
        // GetComponent<Renderer> matches any Renderer subclass, such as MeshRenderer,
        // SkinnedMeshRenderer or SpriteRenderer, and uses the first one found on the object.
        if (renderer == null)
        {
            return;
        }

        // get the bounds
        bounds = renderer.bounds;
    }
}

/// <summary>
/// Returns a Rigidbody's center of mass in local and world space. When the object has no Rigidbody,
/// its transform position is used instead.
/// </summary>
[FriendlyNameAttribute("Get Rigidbody Center of Mass", "Gets the center of mass of a Game Object's Rigidbody. If Target does not have a Rigidbody component then the Game Object's position will be returned.")]
[NodeToolTip("Gets the center of mass of a Game Object's Rigidbody.")]
[NodePath("Actions/Physics")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
public class uScriptAct_GetRigidbodyCenterOfMass : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object from which the center of mass will be queried. It should contain a Rigidbody component.")] GameObject Target, [FriendlyNameAttribute("Center of Mass", "The center of mass of the Rigidbody component attached to Target in local space.")] out Vector3 CenterOfMass, [SocketState(false, false)]  [FriendlyNameAttribute("Center of Mass World", "The center of mass of the Rigidbody component attached to Target in world space.")] out Vector3 CenterOfMassWorld )
    {
        // Check for null Game Object before trying to get Rigidbody component
        if (Target == null)
        {
            // A null target gives zero for both outputs.
            CenterOfMass = CenterOfMassWorld = Vector3.zero;
            return;
        }
        Rigidbody rigidbody = Target.GetComponent<Rigidbody>();
        // If there's no rigidbody use the source object's position
        if ( rigidbody == null)
        {
            // In this fallback the local output is the transform's localPosition, which is
            // relative to the parent. For example, an object at world (5,0,0) under an unrotated,
            // unscaled parent at (3,0,0) gives local (2,0,0) and world (5,0,0).
            CenterOfMass = Target.transform.localPosition;
            CenterOfMassWorld = Target.transform.position;
            return;
        }
        // If we have a rigidbody use it
        CenterOfMass = rigidbody.centerOfMass;
        // The local output above comes from Rigidbody.centerOfMass, which is relative to the
        // Rigidbody's own transform and not its parent. So the same object reports its local value
        // in a different frame depending on whether it has a Rigidbody.
        CenterOfMassWorld = rigidbody.worldCenterOfMass;
    }
}

/// <summary>
/// Returns a Rigidbody's inertia tensor and the rotation that goes with it.
/// </summary>
[FriendlyNameAttribute("Get Rigidbody Inertia Tensor", "Gets the inertia tensor and inertia tensor rotation of a Game Object's Rigidbody.")]
[NodeToolTip("Gets the inertia tensor and inertia tensor rotation of a Game Object's Rigidbody.")]
[NodePath("Actions/Physics")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
public class uScriptAct_GetRigidbodyInertiaTensor : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object from which the inertia tensor will be queried. It should contain a Rigidbody component.")] GameObject Target, [FriendlyNameAttribute("Inertia Tensor", "The inertia tensor of the Rigidbody component attached to Target.")] out Vector3 InertiaTensor, [SocketState(false, false)] [FriendlyNameAttribute("Inertia Tensor Rotation", "The inertia tensor rotation of the Rigidbody component attached to Target.")] out Quaternion InertiaTensorRotation )
    {
        // reset out values
        InertiaTensor = Vector3.zero;
        // A zero tensor and identity rotation are what the node returns when the target or the
        // Rigidbody is missing.
        InertiaTensorRotation = Quaternion.identity;

        // Check for null Game Object before trying to get Rigidbody component
        if (Target == null)
        {
            return;
        }
        Rigidbody rigidbody = Target.GetComponent<Rigidbody>();
        // If there's no rigidbody
        if ( rigidbody == null )
        {
            return;
        }

        // Unity's inertiaTensor holds the diagonal values along the principal axes, and
        // inertiaTensorRotation orients those axes, so the two outputs only make sense together.
        InertiaTensor = rigidbody.inertiaTensor;
        InertiaTensorRotation = rigidbody.inertiaTensorRotation;
    }
}

/// <summary>
/// Reports whether the target's Rigidbody is kinematic.
/// </summary>
[NodePath("Actions/Physics")]
[FriendlyNameAttribute("Get Rigidbody Kinematic", "Gets the Kinematic state of a Game Object's Rigidbody.")]
[NodeToolTip("Gets the Kinematic state of a Game Object's Rigidbody.")]
[NodeCopyright("Copyright 2015 by Northwind Pixel Works")]
public class uScriptAct_GetRigidbodyKinematic : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object from which the Kinematic state will be queried. It must contain a Rigidbody component.")] GameObject Target, [FriendlyNameAttribute("Is Kinematic", "The Kinematic state of the Target Game Object's Rigidbody.")] out bool kinematic )
    {
        // The default false means a missing target or Rigidbody reads the same as a non-kinematic
        // body.
        kinematic = false;

        if (Target == null)
        {
            return;
        }

        Rigidbody rigidbody = Target.GetComponent<Rigidbody>();
        if ( rigidbody == null)
        {
            return;
        }

        kinematic = rigidbody.isKinematic;
    }
}

/// <summary>
/// Returns the mass of the target's Rigidbody.
/// </summary>
[FriendlyNameAttribute("Get Rigidbody Mass", "Gets the mass of a Game Object's Rigidbody. If Target does not have a Rigidbody component then 0 will be returned.")]
[NodeToolTip("Gets the mass of a Game Object's Rigidbody.")]
[NodePath("Actions/Physics")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
public class uScriptAct_GetRigidbodyMass : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object from which the mass will be queried. It should contain a Rigidbody component.")] GameObject Target, [FriendlyNameAttribute("Mass", "The mass of the Rigidbody component attached to Target.")] out float Mass )
    {
        // Mass stays 0 when the target or Rigidbody is missing, so a return of 0 does not prove a
        // Rigidbody exists.
        Mass = 0;
        // Check for null Game Object before trying to get Rigidbody component
        if (Target == null)
        {
            return;
        }
        Rigidbody rigidbody = Target.GetComponent<Rigidbody>();
        // If there's no rigidbody
        if ( rigidbody == null)
        {
            return;
        }
        // Return the mass setting
        Mass = rigidbody.mass;
    }
}

/// <summary>
/// Reports the platform the player is running on.
/// </summary>
[FriendlyNameAttribute("Get Runtime Platform", "Returns the current Runtime Plaform of the Untiy player.")]
[NodeToolTip("Returns the current Runtime Plaform of the Untiy player.")]
[NodePath("Actions/Application")]
[NodeCopyright("Copyright 2013 by Northwind Pixel Works")]
public class uScriptAct_GetRuntimePlatform : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("platform", "Returns the platform the game is running (Read Only).")] out RuntimePlatform platform )
    {
        // The value comes entirely from RuntimePlatformHelper, and this node adds no checks or
        // defaults.
        platform = RuntimePlatformHelper.GetRuntimePlatform( );
    }
}

/// <summary>
/// Returns the current screen size and the display's refresh rate.
/// </summary>
[FriendlyNameAttribute("Get Screen Resolution", "Returns screen width and height as defined by Unity's Resolution object.")]
[NodeToolTip("Returns screen width and height as defined by Unity's Resolution object.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2013 by Northwind Pixel Works")]
public class uScriptAct_GetScreenResolution : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Screen Width", "The screen's current width in pixels.")] out int width, [FriendlyNameAttribute("Screen Height", "The screen's current height in pixels.")] out int height, [SocketState(false, false)] [FriendlyNameAttribute("Refresh Rate", "The screen's current refresh rate.")] out int refreshRate )
    {
        width = Screen.width;
        height = Screen.height;
        // Screen.width and height give the current window or render size, while currentResolution
        // describes the display mode. In windowed mode, the refresh rate therefore belongs to the
        // monitor and not to the window size above.
        refreshRate = Screen.currentResolution.refreshRate;
    }
}

/// <summary>
/// Returns the material assigned to a Skybox component on the target object.
/// </summary>
[NodeToolTip("Retrieves the Material assigned to the Target Game Object's Skybox component.")]
[NodeCopyright("Copyright 2016 by Northwind Pixel Works")]
[NodePath("Actions/Camera")]
[FriendlyNameAttribute("Get Skybox Material", "Retrieves the Material assigned to the Target Game Object's Skybox component.")]
public class uScriptAct_GetSkyboxMaterial : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Skybox component.")] GameObject skyboxObject, [FriendlyNameAttribute("Material", "The Material assigned to the Target Game Object's Skybox component.")] out Material material )
    {
        material = null;

        if (skyboxObject == null)
        {
            return;
        }

        // Only a Skybox on the target itself is found. A missing component leaves the material
        // null.
        Skybox	skybox = skyboxObject.GetComponent<Skybox>( );
        if ( skybox == null )
        {
            return;
        }

        // get the Skybox's material
        material = skybox.material;
    }
}

/// <summary>
/// Returns a SphereCollider's center and radius, optionally converted by the target's world scale.
/// </summary>
[NodeToolTip("Gets a Sphere Collider's Center and Radius dimension properties.")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Sphere Dimensions", "Gets a Sphere Collider's Center and Radius dimension properties.")]
[NodePath("Actions/Physics/Colliders")]
public class uScriptAct_GetSphereColliderDimensions : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Sphere Collider component.")] GameObject colliderObject, [FriendlyNameAttribute("Center", "The current Center position of the Target's Sphere Collider. Position is in the local space of the Target Game Object.")] out Vector3 center, [FriendlyNameAttribute("Radius", "The current Radius of the Target's Sphere Collider.")] out float radius, [SocketState(false, false)] [FriendlyNameAttribute("Scale", "The Target's Sphere Collider Center and Size be scaled based off the Target Game Object's scale.")] bool scaleValues )
    {
        // set default values
        center = Vector3.zero;
        // These defaults are returned when the target or the SphereCollider is missing.
        radius = 0f;

        if (colliderObject == null)
        {
            return;
        }

        // The component fetched is a SphereCollider.
        SphereCollider sphereCollider = colliderObject.GetComponent<SphereCollider>();
        if (sphereCollider == null)
        {
            return;
        }

        // The raw values are in the collider's local space and are not affected by any transform
        // scale.
        center = sphereCollider.center;
        radius = sphereCollider.radius;

        if (scaleValues)
        {
            // lossyScale is the world scale, including the scale of every parent.
            Vector3 scale = colliderObject.transform.lossyScale;

            // The center is scaled component by component. For example, center (1,2,0) with scale
            // (2,3,1) becomes (2,6,0). It is scaled only, not rotated or moved, so it stays
            // relative to the object's position.
            center = Vector3.Scale(scale, center);
            // The radius is multiplied by the largest of the three scale axes. For example, radius
            // 0.5 with scale (2,3,1) becomes 1.5.
            radius = radius * Mathf.Max(Mathf.Max(scale.x, scale.y), scale.z);
        }
    }
}

/// <summary>
/// Returns the length of a Spline component on the target object.
/// </summary>
[FriendlyNameAttribute("Get Length", "Returns the Target Super Spline's length.")]
[NodeToolTip("Returns the Target Super Spline's length.")]
[NodePath("Actions/SuperSplines")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
public class uScriptAct_GetSplineLength : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Length", "The length of the Target Super Spline.")] out float length )
    {
        // A length of 0 is returned when the target or its Spline is missing.
        length = 0f;
        if (splineObject == null)
        {
            return;
        }

        Spline spline = splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        // The length is read directly from the Spline and not computed here.
        length = spline.Length;
    }
}

/// <summary>
/// Returns the GameObject of one spline node, chosen by its position in the spline's node list.
/// </summary>
[NodePath("Actions/SuperSplines")]
[NodeToolTip("Returns the Game Object respresenting a Spline Node on a Target Super Spline at a given node index.")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Node at Index", "Returns the Game Object respresenting a Spline Node on a Target Super Spline at a given node index.")]
public class uScriptAct_GetSplineNode : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Index", "The index of the desire Spline Node within Target Super Spline node list.")] int index, [FriendlyNameAttribute("Node", "The Game Object representing the Spline Node at the desired index.")] out GameObject node )
    {
        // Null is the result for a missing target, a missing Spline or an out-of-range index.
        node = null;
        if (splineObject == null)
        {
            return;
        }

        Spline spline = splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        // Valid indices run from 0 to Count - 1, and any other index yields null instead of
        // throwing. With 4 nodes, index 3 returns the last node, while index 4 or -1 returns null.
        node = (index > -1 && index < spline.splineNodesArray.Count) ? spline.splineNodesArray[index].gameObject : null;
    }
}

/// <summary>
/// Returns the GameObjects of every node on the target spline, in list order, plus their count.
/// </summary>
[NodeToolTip("Returns the list of Game Objects respresenting a Spline Nodes on a Target Super Spline.")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Node List", "Returns the list of Game Objects respresenting a Spline Nodes on a Target Super Spline.")]
[NodePath("Actions/SuperSplines")]
public class uScriptAct_GetSplineNodes : uScriptLogic
{
    // we have to create an intermediate list because can't copy game objects from spline.splineNodesArray
    private List<GameObject> nodeObjects = new List<GameObject>();

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a Super Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Nodes", "The list of Game Objects representing the Spline Nodes.")] out GameObject[] nodes, [SocketState(false, false)] [FriendlyNameAttribute("Node Count", "The number of Game Objects contained in the returned Nodes list.")] out int nodeCount )
    {
        // The list is reused by every call and is cleared first, so nodes from a previous target
        // never carry over into this result.
        nodeObjects.Clear();

        if (splineObject != null)
        {
            Spline spline = splineObject.GetComponent<Spline>();
            if (spline != null)
            {
                // Only direct entries of splineNodesArray are visited, in index order, so the
                // output order matches the node indices used by the Get Node at Index node.
                int splineNodeCount = spline.splineNodesArray.Count;

                for (int index = 0; index < splineNodeCount; ++index)
                {
                    // add the game object, not the spline node
                    nodeObjects.Add(spline.splineNodesArray[index].gameObject);
                }
            }
        }

        // ToArray creates a new array on each call, so the returned array does not change when the
        // list is reused. An invalid target yields an empty array, not null.
        nodes= nodeObjects.ToArray();
        // The count always equals the array length, including 0 for the empty case.
        nodeCount = nodes.Length;
    }
}

/// <summary>
/// Returns the world position on a Spline at a given parameter.
/// </summary>
[NodePath("Actions/SuperSplines")]
[NodeToolTip("Returns position on the Target Super Spline at a given spline parameter.")]
[NodeCopyright("Copyright 2015 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Position", "Returns position on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplinePositionAtParam : uScriptLogic
{
    /// <summary>
    /// These fields remember the last target and its Spline so that repeated calls with the same
    /// object skip GetComponent.
    /// </summary>
    private GameObject cachedObj = null;
    private Spline cachedComp = null;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a SuperSpline Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline position queries.")] float parameter, [FriendlyNameAttribute("Position", "The world position vector on the Target Spline at the specified Parameter.")] out Vector3 position )
    {
        position = Vector3.zero;
        if (splineObject == null)
        {
            return;
        }

        // On a cache hit, the stored component is reused without looking it up again. Otherwise,
        // the component is fetched from the new target.
        Spline	spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        // The cache is written only after a Spline was found, so a target without a Spline is
        // never cached and is looked up again on every call.
        cachedObj = splineObject;
        cachedComp = spline;

        // The parameter is passed unchanged, and its range and any clamping are decided by
        // Spline.GetPositionOnSpline.
        position = spline.GetPositionOnSpline(parameter);
    }
}

/// <summary>
/// Returns both the world position and the rotation on a Spline at a given parameter, in one call
/// to the Spline.
/// </summary>
[NodePath("Actions/SuperSplines")]
[NodeToolTip("Returns position and rotation on the Target Super Spline at a given spline parameter.")]
[NodeCopyright("Copyright 2013 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Position and Rotation", "Returns position and rotation on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplinePositionRotationAtParam : uScriptLogic
{
    /// <summary>
    /// These fields use the same last-target cache as the Get Position node and follow the same
    /// update rule.
    /// </summary>
    private GameObject cachedObj = null;
    private Spline cachedComp = null;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a SuperSpline Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline position and rotation queries.")] float parameter, [FriendlyNameAttribute("Position", "The world position vector on the Target Spline at the specified Parameter.")] out Vector3 position, [FriendlyNameAttribute("Rotation", "The rotation quaternion on the Target Spline at the specified Parameter.")] out Quaternion rotation )
    {
        position = Vector3.zero;
        rotation = Quaternion.identity;
        if (splineObject == null)
        {
            return;
        }

        // The cache check compares only the GameObject, so switching targets causes one
        // GetComponent call, after which the new pair is stored.
        Spline	spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        cachedObj = splineObject;
        cachedComp = spline;

        // Both out values are overwritten by the spline call, replacing the defaults set at the
        // top.
        spline.GetPositionAndOrientationOnSpline(parameter, out position, out rotation);
    }
}

/// <summary>
/// Returns the rotation on a Spline at a given parameter.
/// </summary>
[NodePath("Actions/SuperSplines")]
[NodeToolTip("Returns rotation on the Target Super Spline at a given spline parameter.")]
[NodeCopyright("Copyright 2015 by Northwind Pixel Works")]
[FriendlyNameAttribute("Get Rotation", "Returns rotation on the Target Super Spline at a given spline parameter.")]
public class uScriptAct_GetSplineRotationAtParam : uScriptLogic
{
    /// <summary>
    /// These fields use the same last-target cache as the other spline query nodes.
    /// </summary>
    private GameObject cachedObj = null;
    private Spline cachedComp = null;

    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that must contain a SuperSpline Spline component.")] GameObject splineObject, [FriendlyNameAttribute("Parameter", "The Spline parameter to act as input into Target SuperSpline Spline rotation queries.")] float parameter, [FriendlyNameAttribute("Rotation", "The rotation quaternion on the Target Spline at the specified Parameter.")] out Quaternion rotation )
    {
        rotation = Quaternion.identity;
        if (splineObject == null)
        {
            return;
        }

        // A cache hit reuses the stored Spline. A miss fetches it, and it is stored below only if
        // it is not null.
        Spline	spline = (splineObject == cachedObj) ? cachedComp : splineObject.GetComponent<Spline>();
        if (spline == null)
        {
            return;
        }

        cachedObj = splineObject;
        cachedComp = spline;

        // When the target is null or has no Spline, the output stays at the identity rotation set
        // at the top.
        rotation = spline.GetOrientationOnSpline(parameter);
    }
}

/// <summary>
/// Formats the current local time and UTC time as two strings, using one format string for both.
/// </summary>
[FriendlyNameAttribute("Get System Date-Time", "Returns the system's current date / time information.")]
[NodeToolTip("Returns the system's current date / time information.")]
[NodePath("Actions/Time")]
[NodeCopyright("Copyright 2013 by Northwind Pixel Works")]
public class uScriptAct_GetSystemDateTime : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Date/Time", "Outputs the current time using G: 6/15/2008 9:15:07 PM formatting rule of System.DateTime.")] out string FullTime, [SocketState(false, false)] [FriendlyNameAttribute("UTC Date/Time", "Outputs the current time using UTC format as G: 6/15/2008 9:15:07 PM formatting rule of System.DateTime.")] out string FullTimeUTC, [SocketState(false, false)] [FriendlyNameAttribute("Time Format", "The Time format string. Must be a supported System.DateTime string. Examples:\nd: 6/15/2008 \nD: Sunday, June 15, 2008 \nf: Sunday, June 15, 2008 9:15 PM \nF: Sunday, June 15, 2008 9:15:07 PM \ng: 6/15/2008 9:15 PM \nG: 6/15/2008 9:15:07 PM \nm: June 15 \no: 2008-06-15T21:15:07.0000000 \nR: Sun, 15 Jun 2008 21:15:07 GMT \ns: 2008-06-15T21:15:07 \nt: 9:15 PM \nT: 9:15:07 PM \nu: 2008-06-15 21:15:07Z \nU: Monday, June 16, 2008 4:15:07 AM \ny: June, 2008 \n \n'h:mm:ss.ff t': 9:15:07.00 P \n'd MMM yyyy': 15 Jun 2008 \n'HH:mm:ss.f': 21:15:07.0  \n'dd MMM HH:mm:ss': 15 Jun 21:15:07 \n'HH:mm:ss.ffffzzz': 21:15:07.0000-07:00")] [DefaultValue("G")] string timeFormat )
    {
        // Both strings use the given format. A null or empty format prints as "G", while an
        // unrecognized single-letter standard specifier makes ToString throw FormatException.
        DateTime time = DateTime.Now;
        // Formatting follows the current culture, so the same format can print month-first on one
        // system and day-first on another.
        FullTime = time.ToString(timeFormat);

        time = DateTime.UtcNow;
        // The local and UTC times are read separately, so besides the time-zone offset they can
        // differ by the short time between the two reads.
        FullTimeUTC = time.ToString(timeFormat);
    }
}

/// <summary>
/// Counts the direct children of a Transform, either all of them or only those active in the
/// hierarchy.
/// </summary>
[FriendlyNameAttribute("Get Child Count", "Returns the Target Transform's child count. Optionally returns the count of active children.")]
[NodeToolTip("Returns the Target Transform's child count. Optionally returns the count of active children.")]
[NodePath("Actions/Variables/Transform")]
[NodeCopyright("Copyright 2014 by Northwind Pixel Works")]
public class uScriptAct_GetTransformChildCount : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Transform.")] Transform targetTransform, [SocketState(false, false)] [FriendlyNameAttribute("Active Only", "Indicates that the count provided should only include active child Transforms.")] bool activeChildrenOnly, [FriendlyNameAttribute("Child Count", "The count of child Transforms for the specified Target Transform.")] out int childCount )
    {
        // A null target gives a count of 0.
        childCount = 0;

        if (targetTransform == null)
        {
            return;
        }

        // This branch tests activeInHierarchy, so a child is counted only if it and all its
        // parents are active. Under an inactive target, the result is 0 even when every child's
        // own active flag is set.
        if (activeChildrenOnly)
        {
            Transform	childTransform = null;

            int	totalChildCount = targetTransform.childCount;
            for (int i = 0; i < totalChildCount; ++i)
            {
                // GetChild from 0 to childCount - 1 visits direct children only, not
                // grandchildren. For example, 3 children with one disabled gives 2.
                childTransform = targetTransform.GetChild(i);
                // add child active states
                if (childTransform != null && childTransform.gameObject.activeInHierarchy)
                {
                    ++childCount;
                }
            }
        }
        else
        {
            // add child count
            childCount = targetTransform.childCount;
        }
    }
}

/// <summary>
/// Creates a copy of the target GameObject at the given world position and rotation, and returns
/// the copy.
/// </summary>
[NodePath("Actions/GameObjects")]
[NodeToolTip("Instantiates a new instance of the Target Game Object.")]
[NodeCopyright("Copyright 2013 by Northwind Pixel Works")]
[FriendlyNameAttribute("Instantiate", "Instantiates a new instance of the Target Game Object.")]
public class uScriptAct_InstantiateGameObject : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyNameAttribute("Target", "The Target Game Object that will be the source for the new instantiated Game Object instance.")] GameObject target, [FriendlyNameAttribute("New Instance Position", "The world position at which the new Game Object instance will be created.")] [SocketState(false, false)] Vector3 position, [FriendlyNameAttribute("New Instance Rotation", "The rotation to be applied to the new Game Object instance.")] [SocketState(false, false)] Quaternion rotation, [SocketState(false, false)] [DefaultValue(false)] [FriendlyNameAttribute("Include Clone Suffix", "Should the new Game Object instance's name include the standard Unity suffix of (clone)?")] bool includeCloneSuffix, [FriendlyNameAttribute("New Instance", "The new instantiated Game Object instance of the Target Game Object.")] out GameObject instance )
    {
        instance = null;
        // A null target creates nothing and returns a null instance.
        if (target == null)
        {
            return;
        }

        // The copy includes the target's children and components and has no parent. Unity appends
        // "(Clone)" to its name, so "Enemy" becomes "Enemy(Clone)".
        instance = (GameObject)GameObject.Instantiate(target, position, rotation);
        if (instance != null)
        {
            if (!includeCloneSuffix)
            {
                // Copying the target's name removes the suffix, so the instance is named "Enemy"
                // just like its source.
                instance.name = target.name;
            }
        }
    }
}
