[System.Serializable]
public enum DofResolution : int
{
	High = 2,
	Medium = 3,
	Low = 4,
}
