// Names MapEditorButtonEvent uses for the numbers of MapEditorGUISystem (active buttons, grid sizes)
// and of MapEditorSelectionSystem (item categories, in the order loadPreloadObjectTypes creates them).

public static class GUIButtonType
{
    /// <summary>
    /// Each button constant takes MapEditorGUISystem's display value itself. A button number and
    /// the GUI's active display number can therefore be compared or passed on directly, with no
    /// mapping table between them.
    /// </summary>
    public const int TERRAIN_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_TERRAIN;
    public const int PEOPLE_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_PEOPLE;
    public const int RESCUE_POINT_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_RESCUE_POINT;
    public const int PLATFORM_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_PLATFORM;

    public const int DESTROY_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_DESTROY;
    public const int MOVE_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_MOVE;
    public const int ROTATE_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_ROTATE;
    public const int CURSOR_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_CURSOR;

    public const int SIMULATION_BUTTON = MapEditorGUISystem.DISPLAY_ACTIVE_SIMULATION;
}

/// <summary>
/// The grid sizes also reuse MapEditorGUISystem's display values. Because they are const, a changed
/// value there changes these at the next compile.
/// </summary>
public static class GUIGridSizeType
{
    public const int GRID_5X5 = MapEditorGUISystem.DISPLAY_ACTIVE_GRID_5X5;
    public const int GRID_7X7 = MapEditorGUISystem.DISPLAY_ACTIVE_GRID_7X7;
    public const int GRID_9X9 = MapEditorGUISystem.DISPLAY_ACTIVE_GRID_9X9;
    public const int GRID_11X11 = MapEditorGUISystem.DISPLAY_ACTIVE_GRID_11X11;
    public const int GRID_13X13 = MapEditorGUISystem.DISPLAY_ACTIVE_GRID_13X13;
}

/// <summary>
/// Unlike the two classes above, these are literal indices 0 to 3. They must stay in step with the
/// category creation order, or a button would open the wrong category.
/// </summary>
public static class SelectionCategory
{
    public const int ITEM_TERRAIN = 0;
    public const int ITEM_PEOPLE = 1;
    public const int ITEM_RESCUE = 2;
    public const int ITEM_PLATFORM = 3;
}
