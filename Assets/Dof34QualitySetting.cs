/// <summary>
/// Serializable choice of background only or both layers, numbered from one.
/// </summary>
[System.Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
