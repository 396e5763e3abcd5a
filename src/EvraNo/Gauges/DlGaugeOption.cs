/*
 * Identifies each configurable gauge setting by a fixed integer, grouped by layer. Title and
 * subtitle use the low hundreds, dial geometry sits just above 1000, frames run from 2000 to 3001
 * and the face is 4000. Tick marks run from 5001 to 5509, the pointer and its mount from 6001 to
 * 6103, and the digital readout from 9000 to 9014. Within a block, each setting keeps the same
 * offset as its counterpart in sibling blocks, so a setting can be found by arithmetic on its
 * value. All values are explicit and gaps separate the blocks, so new members can be added without
 * shifting existing numbers.
 */
namespace EvraNo.Gauges
{ 
    public enum DlGaugeOption
    {
        None = 0,

        // Title
        Title_Enabled = 100,
        Title_PositionX = 101,
        Title_PositionY = 102,
        Title_HorizontalAlignment = 103,
        Title_VerticalAlignment = 104,
        Title_TextSize = 105,
        Title_Typeface_FamilyName = 106,
        Title_Typeface_Weight = 107,
        Title_Typeface_Width = 108,
        Title_Typeface_Slant = 109,

        // Subtitle
        Subtitle_Enabled = 120,
        /// <summary>
        /// Subtitle values repeat the title layout shifted by 20. For example, Subtitle_TextSize
        /// 125 is Title_TextSize 105 plus 20.
        /// </summary>
        Subtitle_PositionX = 121,
        Subtitle_PositionY = 122,
        Subtitle_HorizontalAlignment = 123,
        Subtitle_VerticalAlignment = 124,
        Subtitle_TextSize = 125,
        Subtitle_Typeface_FamilyName = 126,
        Subtitle_Typeface_Weight = 127,
        Subtitle_Typeface_Width = 128,
        Subtitle_Typeface_Slant = 129,

        // Masking Layer (virtual)
        Dial_StartAngleDegrees = 1001,
        Dial_SweepDegrees = 1002,
        Dial_FrameType = 1003,
        Dial_FrameCornerRadius = 1004,
        Dial_CenterX = 1005,
        Dial_CenterY = 1006,

        // Outer Frame
        OuterFrame_Enabled = 2000,
        OuterFrame_Size = 2001,

        // Mask direction (applies to everything between the Masking and Face layers)
        Frame_Direction = 2002,

        // Center Frame
        CenterFrame_Enabled = 2100,
        /// <summary>
        /// The center frame block at 2100 sits between the outer frame block at 2000 and the inner
        /// frame block at 3000.
        /// </summary>
        CenterFrame_Size = 2101,

        // Inner Frame
        InnerFrame_Enabled = 3000,
        InnerFrame_Size = 3001,

        // Dial Face,
        Face_Enabled = 4000,

        // Large ticks
        LargeTick_TicksEnabled = 5001,
        LargeTick_BaselineEnabled = 5002,
        LargeTick_Radius = 5003,
        LargeTick_Length = 5004,
        LargeTick_Type = 5005,
        LargeTick_Position = 5006,
        LargeTick_Width = 5007,
        LargeTick_DegreesPerTick = 5008,

        /// <summary>
        /// A tick size's label settings sit 100 above its tick settings. For example,
        /// LargeTick_LabelsEnabled is 5101 and LargeTick_TicksEnabled is 5001.
        /// </summary>
        LargeTick_LabelsEnabled = 5101,
        LargeTick_LabelOffset = 5102,
        LargeTick_LabelType = 5103,
        LargeTick_LabelPosition = 5104,
        LargeTick_LabelTextSize = 5105,
        LargeTick_LabelTypeface_FamilyName = 5106,
        LargeTick_LabelTypeface_Weight = 5107,
        LargeTick_LabelTypeface_Width = 5108,
        LargeTick_LabelTypeface_Slant = 5109,

        // Medium ticks
        MediumTick_TicksEnabled = 5201,
        /// <summary>
        /// Medium tick values are the large tick values plus 200; for example, MediumTick_Width
        /// 5207 is 5007 plus 200. Small ticks add 400 instead.
        /// </summary>
        MediumTick_BaselineEnabled = 5202,
        MediumTick_Radius = 5203,
        MediumTick_Length = 5204,
        MediumTick_Type = 5205,
        MediumTick_Position = 5206,
        MediumTick_Width = 5207,
        MediumTick_DegreesPerTick = 5208,

        MediumTick_LabelsEnabled = 5301,
        MediumTick_LabelOffset = 5302,
        MediumTick_LabelType = 5303,
        MediumTick_LabelPosition = 5304,
        MediumTick_LabelTextSize = 5305,
        MediumTick_LabelTypeface_FamilyName = 5306,
        MediumTick_LabelTypeface_Weight = 5307,
        MediumTick_LabelTypeface_Width = 5308,
        MediumTick_LabelTypeface_Slant = 5309,

        // Small ticks
        SmallTick_TicksEnabled = 5401,
        SmallTick_BaselineEnabled = 5402,
        SmallTick_Radius = 5403,
        SmallTick_Length = 5404,
        SmallTick_Type = 5405,
        SmallTick_Position = 5406,
        SmallTick_Width = 5407,
        SmallTick_DegreesPerTick = 5408,

        SmallTick_LabelsEnabled = 5501,
        SmallTick_LabelOffset = 5502,
        SmallTick_LabelType = 5503,
        SmallTick_LabelPosition = 5504,
        SmallTick_LabelTextSize = 5505,
        SmallTick_LabelTypeface_FamilyName = 5506,
        SmallTick_LabelTypeface_Weight = 5507,
        SmallTick_LabelTypeface_Width = 5508,
        SmallTick_LabelTypeface_Slant = 5509,

        // Pointer
        Pointer_Enabled = 6001,
        Pointer_Type = 6002,

        /// <summary>
        /// Pointer geometry follows the enable and type settings within the 6000 block. The pointer
        /// mount uses 6101 to 6103.
        /// </summary>
        Pointer_OuterRadius = 6003,
        Pointer_InnerRadius = 6004,
        Pointer_Width = 6005,

        // Pointer Mount
        PointerMount_Radius = 6101,
        PointerMount_OuterFrame_Size = 6102,
        PointerMount_InnerFrame_Size = 6103,

        // Digital Readout (LCD) Frame
        LCD_Enabled = 9000,
        LCD_CenterX = 9001,
        LCD_CenterY = 9002,
        LCD_Width = 9003,
        LCD_Height = 9004,
        LCD_CornerRadius = 9005,
        LCD_FrameThickness = 9006,
        LCD_FrameEnabled = 9007,
        /// <summary>
        /// LCD text settings continue the 9000 block directly after the frame settings, at 9008 to
        /// 9014.
        /// </summary>
        LCDText_HorizontalAlignment = 9008,
        LCDText_VerticalAlignment = 9009,
        LCDText_TextSize = 9010,
        LCDText_Typeface_FamilyName = 9011,
        LCDText_Typeface_Weight = 9012,
        LCDText_Typeface_Width = 9013,
        LCDText_Typeface_Slant = 9014,       
    }
}
