using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Collections.Generic;

namespace PokeScripter.Ver001
{
	/// <summary>ポケモンプログラム作成支援ツールの、
	/// スクリプトテンプレートのセット</summary>
	public class ScriptTamplateSet
	{
		/// <summary>
		/// Filled only by the constructor; stays null if deserialization throws.
		/// </summary>
		public List<ScriptTemplate> scriptTemplates;
		
		/// <summary>テンプレートファイルから、テンプレートのセットを作る。
		/// ファイルが見つからないときは呼出し側で判定すること</summary>
		/// <param name="fileName">ファイルパス</param>
		public ScriptTamplateSet(string fileName)
		{
			//デシリアライザを作る
			XmlSerializer deserializer
				= new XmlSerializer(typeof(List<ScriptTemplate>));
			
			//ファイルからデシリアライズ
			using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
			{
				// Prohibiting DTDs and clearing the resolver keeps the template file from pulling in
				// external entities or other files.
				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(fileStream, readerSettings))
				{
					// The root must deserialize as a list of "スクリプト" elements; any other root
					// throws InvalidOperationException, and the reader and stream are closed all the same.
					this.scriptTemplates = (List<ScriptTemplate>) deserializer.Deserialize(reader);
				}
			}
		}
	}
	
	/// <summary>ポケモンプログラム作成支援ツールの、スクリプトのテンプレート</summary>
	[XmlTypeAttribute("スクリプト")]
	public class ScriptTemplate
	{
		/// <summary>
		/// Missing attributes and elements keep these non-null defaults, so Split and Length never
		/// see null.
		/// </summary>
		[XmlAttribute("名前")] public string Name = "";
		[XmlElement("構造")] public string StructureText = "";
		[XmlElement("説明")] public string Description = "";
		[XmlArray("変数セット")]
		[XmlArrayItem("変数")]
		public ValueTemplate[] Values = new ValueTemplate[0];
		
		/// <summary>GUIで表示するときにこれが使われる</summary>
		/// <returns>スクリプトの名前</returns>
		public override string ToString()
		{
			return this.Name;
		}
	}
	
	/// <summary>
	/// TypeText takes the form "kind:detail", split on ':' by ValueInstanceManager.GetValue.
	/// </summary>
	[XmlTypeAttribute("変数")]
	public class ValueTemplate
	{
		[XmlAttribute("ID")] public string ID = "";
		[XmlAttribute("名前")] public string Name = "";
		/// <summary>
		/// Needs a detail part for every kind GetValue builds but 論理型, or indexing the second piece throws.
		/// </summary>
		[XmlAttribute("種類")] public string TypeText = "";
		[XmlAttribute("初期値")] public string DefaultValue = "";
	}
}
