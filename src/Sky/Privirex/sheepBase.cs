/*
 * Loads sheep stats from sheepInfo.json into a dictionary when the component starts, and builds
 * sheepInfo objects on request. getSheepInfo reads the entry named "sheep" plus the type number,
 * so it only works after Start has run StartLoad.
 */
namespace Sky.Privirex
{
	/// <summary>
	/// sheepBase
	/// </summary>
	public class sheepBase:UnityEngine.MonoBehaviour
	{
		static sheepBase instance;
		string path = "sheepInfo.json";
		System.Collections.Generic.Dictionary<string,object> sheepJson;

		/// <summary>
		/// 得到实例
		/// </summary>
		/// <returns></returns>
		public static sheepBase GetInstance()
		{
			//检查实例的全局变量是否被填充，没有则重新获取 并输出错误信息
			if (!instance)
			{
				instance = UnityEngine.Object.FindObjectOfType(typeof(sheepBase)) as sheepBase;
				if (!instance)
				{
					Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
				}
			}
			return instance;
		}
		/// <summary>
		/// 开始加载
		/// </summary>
		void StartLoad()
		{
			sheepInit(path);
		}
		/// <summary>
		/// 获得信息
		/// </summary>
		/// <param name="sheepType"></param>
		/// <returns></returns>
		public sheepInfo getSheepInfo(int sheepType)
		{
			// Only types 1 to 5 are accepted; anything else returns null without reading the
			// dictionary.
			if (sheepType > 5 || sheepType < 1) return null;
			System.Collections.Generic.Dictionary<string, object> sheepDic = sheepJson["sheep" + sheepType] as System.Collections.Generic.Dictionary<string, object>;
			// Each JSON value goes through Convert.ToInt32, so a fractional value in the file
			// would be rounded.
			int kg = System.Convert.ToInt32(sheepDic["kg"]);//重量
			int velocity = System.Convert.ToInt32(sheepDic["velocity"]);//速度
			int score = System.Convert.ToInt32(sheepDic["score"]);//分数
			sheepInfo sheepinfo = new sheepInfo(kg, velocity, score);
			return sheepinfo;
		}
		/// <summary>
		/// 初始化文件
		/// </summary>
		/// <param name="jsonName"></param>
		void sheepInit(string jsonName)
		{
			sheepJson = GameUtil.getJson(jsonName);
		}
		private void LogSheepInfo()
		{
			// Assumes keys sheep1 through sheepN, with N equal to the entry count.
			for (int i = 1; i < sheepJson.Count+1; i++)
			{
				Debuger.LogWarning("sheep" + i + "+ kg = " + getSheepInfo(i).kg);
				Debuger.LogWarning("sheep" + i + "+ velocity = " + getSheepInfo(i).velocity);
				Debuger.LogWarning("sheep" + i + "+ score = " + getSheepInfo(i).score);
			}
		}

		private void Start()
		{
			// Clears the static reference, so the next GetInstance call finds the component by
			// scene search.
			instance = null;
			StartLoad();
		}

		private void Update()
		{

		}
	}
}
