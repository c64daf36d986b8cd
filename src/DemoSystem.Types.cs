// Names DemoSystem uses for the numbers the other files write:
// part types of DesignerSystem, physics types of DesignerSystem, actions and moods of NarratorSystem.

public static class OBJECT_TYPE
{
    /// <summary>
    /// Every constant here is copied from its DesignerSystem value at compile time, so the two
    /// always agree; INVALID is the designer's no-part value.
    /// </summary>
    public const int INVALID = DesignerSystem.OBJECT_NONE;

    public const int THRUSTER = DesignerSystem.OBJECT_THRUSTER;
    public const int AIRPROPELLER = DesignerSystem.OBJECT_AIR_PROPELLER;
    public const int WHEEL = DesignerSystem.OBJECT_WHEEL;
    public const int SUPERWHEEL = DesignerSystem.OBJECT_SUPER_WHEEL;
    public const int PISTON_MANUAL = DesignerSystem.OBJECT_PISTON_MANUAL;
    public const int PISTON_SEMI_AUTO = DesignerSystem.OBJECT_PISTON_SEMI_AUTO;
    public const int ROPE_PARACHUTE = DesignerSystem.OBJECT_ROPE_PARACHUTE;
    /// <summary>
    /// Some names differ from DesignerSystem's: HOT_AIR_BALLOON is OBJECT_HOT_BALLOON and
    /// PLIER_AUTO is OBJECT_PLIER.
    /// </summary>
    public const int HOT_AIR_BALLOON = DesignerSystem.OBJECT_HOT_BALLOON;
    public const int HINGE_MANUAL = DesignerSystem.OBJECT_HINGE_MANUAL;
    public const int HINGE_SEMI_AUTO = DesignerSystem.OBJECT_HINGE_SEMI_AUTO;
    public const int GRIPPER_MANUAL = DesignerSystem.OBJECT_GRIPPER_MANUAL;
    public const int PLIER_AUTO = DesignerSystem.OBJECT_PLIER;
    public const int ROPE_HOOK = DesignerSystem.OBJECT_ROPE_HOOK;
    public const int ROPE_LIFEBUOY = DesignerSystem.OBJECT_ROPE_LIFEBUOY;
    public const int SUCTION_CUP_MANUAL = DesignerSystem.OBJECT_SUCTION_CUP_MANUAL;
    public const int SUCTION_CUP_SEMI_AUTO = DesignerSystem.OBJECT_SUCTION_CUP_SEMI_AUTO;
}

public static class PHYSICS_TYPE
{
    public const int WHEEL = DesignerSystem.PHYSICS_TYPE_WHEEL;
    public const int PISTON = DesignerSystem.PHYSICS_TYPE_PISTON;
    public const int HINGE = DesignerSystem.PHYSICS_TYPE_HINGE;

    // gripper, plier and suction cups are all grabbers to DesignerSystem
    public const int GRIPPER = DesignerSystem.PHYSICS_TYPE_GRABBER;
    /// <summary>
    /// Because GRIPPER, EMPTY_PLIER and SUCTION_CUP are one value, one switch cannot hold them as
    /// separate case labels.
    /// </summary>
    public const int EMPTY_PLIER = DesignerSystem.PHYSICS_TYPE_GRABBER;
    public const int SUCTION_CUP = DesignerSystem.PHYSICS_TYPE_GRABBER;
}

public static class ACTION_TYPE
{
    /// <summary>
    /// SPEAK is NarratorSystem's talk action under another name.
    /// </summary>
    public const int SPEAK = NarratorSystem.ACTION_TYPE_TALK;
}

public static class MOOD_TYPE
{
    /// <summary>
    /// EXCITED_1 is NarratorSystem's happy mood under another name.
    /// </summary>
    public const int EXCITED_1 = NarratorSystem.MOOD_HAPPY;
}
