/*
 * Declares enums for the measurement layer: enabled state, result state of a reading, unit of
 * measure, and on/off and open/close states. No member has an explicit value, so each member's
 * integer value is its position counted from zero.
 */
using System.Reflection;

namespace Norletec.Meas
{
    [ObfuscationExcludeFields]
    public enum EnabledStates
    {
        Enabled,
        Disabled
    }
    
    [ObfuscationExcludeFields]
    public enum MeasStates
    {
        None,
        Valid,
        Error,
        Over,
        Under
    }

    [ObfuscationExcludeFields]
    public enum MeasUnits
    {
        None,
        Auto,
        PiAmp,
        NaAmp,
        MyAmp,
        MiAmp,
        Amp,
        MyAmpH,
        MiAmpH,
        AmpH,
        MyVolt,
        MiVolt,
        Volt,
        KVolt,
        MiHertz,
        Hertz,
        KHertz,
        MHertz,
        GHertz,
        MiWatt,
        Watt,
        MiOhm,
        Ohm,
        KOhm,
        MOhm,
        GOhm,
        Celsius,
        Fahrenheit,
        Kelvin,
        MiBar,
        Bar,
        HPa,
        KPa,
        MmHg,
        RelHum,
        DewPointCelsius,
        DewPointKelvin,
        Sccm,
        MiGrM3,
        Ppb,
        Ppm,
        VolPerc,
        LelPerc,
        Ppmh,
        Ppbh,
        Perc,
        Perm,
        MySecond,
        MiSecond,
        Second,
        Minute,
        Hour,
        Byte,
        KByte,
        MByte,
        GByte,
        MyLitre,
        MiLitre,
        Litre,
        Rpm,
        dB,
        dBm,
        dBu
    }

    [ObfuscationExcludeFields]
    public enum OnOffStates
    {
        On,
        Off
    }

    [ObfuscationExcludeFields]
    public enum OpenCloseStates
    {
        Open,
        Close
    }

}
