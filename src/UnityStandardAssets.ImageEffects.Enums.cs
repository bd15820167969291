/*
 * Six serializable setting enums whose members number from zero in declared order, so each High
 * equals two.
 */
using System;

[Serializable]
public enum DofQualitySetting
{
	Low,
	Medium,
	High
}

[Serializable]
public enum DofResolutionSetting
{
	Low,
	Normal,
	High
}

[Serializable]
public enum LensflareStyle
{
	Ghosting,
	Hollywood,
	Combined
}

[Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	/// <summary>
	/// The trailing comma adds no member.
	/// </summary>
	High,
}

[Serializable]
public enum ColorCorrectionMode
{
    Simple,
    Advanced
}

[Serializable]
public enum TweakMode
{
    Simple,
    Advanced
}
