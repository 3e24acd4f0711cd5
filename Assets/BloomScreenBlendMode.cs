/// <summary>
/// Serializable choice between Screen and Add blending, numbered zero and one.
/// </summary>
[System.Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}
