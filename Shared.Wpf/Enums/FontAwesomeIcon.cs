/*
 * Names the icons used by the WPF layer, each tagged with glyph text that
 * IconAttribute.GetIconUnicode reads through reflection. The lookup goes through the member's
 * name, so a member's numeric value never affects which glyph it returns. Renaming a member keeps
 * its glyph, because the attribute stays on the field.
 */
using Shared.Wpf.Attributes;

namespace Shared.Wpf.Enums;

/// <summary>
/// Each member holds the glyph text for the icon font in its Icon attribute; a member without one
/// resolves to an empty string.
/// The strings are private-use code points, so they only show correctly when the matching icon
/// font is applied.
/// </summary>
public enum FontAwesomeIcon {
    /// <summary>
    /// No explicit values are given, so each member's number is its position counted from zero.
    /// Inserting or reordering members changes the numbers of every member after it, which matters
    /// wherever numbers rather than names are stored.
    /// </summary>
    [Icon("\ue667")]
    ArrowDownFromBracket,

    [Icon("\uf021")]
    ArrowsRotate,

    [Icon("\ue66a")]
    ArrowUpToBracket,

    [Icon("\ue2e1")]
    ArrowTurnDownLeft,

    [Icon("\uf04a")]
    Backward,

    [Icon("\uf049")]
    BackwardFast,

    [Icon("\uf048")]
    BackwardStep,

    [Icon("\uf466")]
    Box,

    [Icon("\uf467")]
    BoxCheck,

    [Icon("\uf0d7")]
    CaretDown,

    [Icon("\uf0d9")]
    CaretLeft,

    [Icon("\uf0da")]
    CaretRight,

    [Icon("\uf0d8")]
    CaretUp,

    [Icon("\ue0e3")]
    ChartColumn,

    [Icon("\uf00c")]
    Check,

    [Icon("\uf323")]
    ChevronsLeft,

    [Icon("\uf053")]
    ChevronLeft,

    [Icon("\uf054")]
    ChevronRight,

    [Icon("\uf324")]
    ChevronsRight,

    [Icon("\uf058")]
    CircleCheck,

    [Icon("\uf06a")]
    CircleExclamation,

    [Icon("\uf059")]
    CircleQuestion,

    [Icon("\uf28b")]
    CirclePause,

    [Icon("\uf144")]
    CirclePlay,

    [Icon("\uf28d")]
    CircleStop,

    [Icon("\uf057")]
    CircleXmark,

    [Icon("\uf46c")]
    ClipBoardCheck,

    [Icon("\ue5f8")]
    ConveyorBeltArm,

    [Icon("\uf55a")]
    DeleteLeft,

    [Icon("\ue5e3")]
    DisplayChartUp,

    [Icon("\uf354")]
    Down,

    [Icon("\uf06e")]
    Eye,

    /// <summary>
    /// Uses a literal ASCII character rather than a private-use escape, so the string is an
    /// ordinary exclamation mark.
    /// </summary>
    [Icon("!")]
    Exclamation,

    [Icon("\uf15b")]
    File,

    [Icon("\ue493")]
    FileCircleInfo,

    [Icon("\uf31c")]
    FileEdit,

    [Icon("\uf07c")]
    FolderOpen,

    [Icon("\uf04e")]
    Forward,

    [Icon("\uf050")]
    ForwardFast,

    [Icon("\uf051")]
    ForwardStep,

    [Icon("\uf866")]
    FontCase,

    [Icon("\uf013")]
    Gear,

    [Icon("\uf085")]
    Gears,

    [Icon("\ue5eb")]
    GearComplexCode,

    [Icon("\ue5e9")]
    GearComplex,

    [Icon("\ue5e8")]
    GearCode,

    [Icon("\uf129")]
    Info,

    [Icon("\uf03a")]
    List,

    [Icon("\uf0ca")]
    ListUl,

    [Icon("\uf023")]
    Lock,

    [Icon("\uf30d")]
    LockKeyhole,

    [Icon("\uf002")]
    MagnifyingGlass,

    [Icon("\uf2db")]
    Microchip,

    [Icon("\ue49a")]
    MemoCircleInfo,

    [Icon("\uf04c")]
    Pause,

    [Icon("\uf483")]
    PalletBoxes,

    [Icon("\uf0c6")]
    Paperclip,

    [Icon("\uf044")]
    PenToSquare,

    [Icon("\uf04b")]
    Play,

    [Icon("\ue22f")]
    PlayPause,

    /// <summary>
    /// Also a literal ASCII character; its look depends on whether the applied font defines its own
    /// glyph for it.
    /// </summary>
    [Icon("+")]
    Plus,

    [Icon("\uf02f")]
    Print,

    [Icon("\uf30f")]
    SquareInfo,

    [Icon("\uf04d")]
    Stop,

    [Icon("\ue2b4")]
    TrashXmark,

    [Icon("\uf071")]
    TriangleExclamation,

    [Icon("\uf09c")]
    Unlock,

    [Icon("\uf13e")]
    UnlockKeyhole,

    [Icon("\uf357")]
    Up,

    [Icon("\ue04b")]
    UserRobot,

    [Icon("\uf00d")]
    Xmark,

    /// <summary>
    /// As the last member it has the highest number, so a member added after it takes the next
    /// number without shifting any existing one.
    /// </summary>
    [Icon("\ue59b")]
    XmarkLarge,
}
