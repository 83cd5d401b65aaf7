
//多语言json数据解析
[System.Serializable]
public class localizationList
{
	/// <summary>
	/// The field name must match the JSON key "localization" for JsonUtility to fill it.
	/// </summary>
	public localizationItem[] localization;

}

[System.Serializable]
public class localizationItem
{	
	public int id;
	/// <summary>
	/// Holds the Chinese text for the id.
	/// </summary>
	public string chn;
}
