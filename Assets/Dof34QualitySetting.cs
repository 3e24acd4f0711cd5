[System.Serializable]
public enum Dof34QualitySetting : int
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
