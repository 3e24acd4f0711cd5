/// <summary>
/// Serializable levels; High has the smallest value, 2, and Low the largest.
/// </summary>
[System.Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}
