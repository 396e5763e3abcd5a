namespace EvraNo.Gauges
{
    public enum DlFrameType
    {
        Default = 0,    // Standard ellipse
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type5 = 5,
        Type6 = 6,
        Type7 = 7,
        Type8 = 8,
        Type9 = 9,

        Type10 = 10,
        Type26 = 26,
        Type34 = 34,
        Type46 = 46,
        Type14 = 14,
        Type18 = 18,
        Type19 = 19,
        Type30 = 30,
        Type38 = 38,
        Type42 = 42,
        Type50 = 50,
        Type51 = 51,
        Type52 = 52,
        Type54 = 54,
        Type55 = 55,
        Type56 = 56,
        Type58 = 58,
        Type59 = 59,

        Type60 = 60,    // Glowing ellipse
        Type62 = 62,
        Type63 = 63,
        Type64 = 64,
        Type66 = 66,
        Type67 = 67,
        Type68 = 68,
        Type70 = 70,    // Rectangle
        Type71 = 71,
        Type72 = 72,

        Type74 = 74,
        Type75 = 75,
        Type76 = 76,
        Type78 = 78,
        Type79 = 79,

        Type80 = 80,
        Type82 = 82,
        Type83 = 83,
        Type84 = 84,
        Type85 = 85,
        Type86 = 86,
        Type87 = 87,
        Type88 = 88,
        Type89 = 89,

        Type90 = 90,
        Type91 = 91,
        Type92 = 92,
        Type93 = 93,
        Type94 = 94,

        Type4444 = 4444,

        Type5555 = 5555,
    };
}
