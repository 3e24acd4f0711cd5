[System.Serializable]
public enum DofBlurriness : int
{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
