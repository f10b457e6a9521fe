/*
 * Writes a settings file into a new temporary folder and checks how ListValueManager parses it. A
 * bracketed header starts a list, and each later code=name line joins that list as "code = name".
 * A line before any header is dropped, and so is an empty line. Lists and their entries keep file
 * order.
 */
using System.IO;
using System.Linq;
using System.Text;
using PokeScripter.Ver001;
using Xunit;

namespace PokeScripter.Tests
{
	/// <summary>リストの設定ファイルの読み方</summary>
	public class ListValueManagerTests
	{
		[Fact]
		public void HeadersStartListsAndStrayOrEmptyLinesAreIgnored()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			File.WriteAllLines(Path.Combine(folder, "ListValueDictionary.txt"), new string[] {
				"FF=見出しの前", "[色]", "01=赤", "", "02=青", "[数]", "0A=十" }, Encoding.UTF8);
			ListValueManager.SettingFilePath = folder;
			
			ListValueManager manager = new ListValueManager();
			
			Assert.Equal(new string[] { "色", "数" }, manager.ListValueDictionary.Keys.ToArray());
			Assert.Equal("01 = 赤,02 = 青", string.Join(",", manager.ListValueDictionary["色"]));
			Assert.Equal("0A = 十", string.Join(",", manager.ListValueDictionary["数"]));
			Directory.Delete(folder, true);
		}
	}
}
