using System;
using System.Drawing;

internal static class NativeWords
{
    internal struct PlacementInfo
    {
        public Point FirstPoint;

        public Size FirstSize;

        public Point SecondPoint;

        public Size SecondSize;

        public Size ThirdSize;
    }

    /// <summary>
    /// The mask keeps the result in 0..65535 after the sign-extending shift; 0x00C80064 gives high
    /// 200, low 100.
    /// </summary>
    internal static int HighWord(int dwValue)
    {
        return dwValue >> 16 & 65535;
    }

    internal static int HighWordOfIntPtr(IntPtr lParam)
    {
        // Casting to int keeps only the low 32 bits of the pointer value.
        return NativeWords.HighWord((int)NativeWords.ToInt64(lParam));
    }

    internal static int LowWord(int dwValue)
    {
        return dwValue & 65535;
    }

    internal static int LowWordOfIntPtr(IntPtr lParam)
    {
        return NativeWords.LowWord((int)NativeWords.ToInt64(lParam));
    }

    internal static long ToInt64(IntPtr value)
    {
        return (long)value;
    }
}
