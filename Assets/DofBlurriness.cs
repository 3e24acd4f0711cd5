/// <summary>
/// Serializable levels with the non-consecutive values 1, 2 and 4.
/// </summary>
[System.Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
