// 代役: Windows のシェル実行（Process.Start に渡した URL や文書を、デスクトップの関連付けでブラウザーや録画ソフトに開かせる）。
// Mono 6.8 の Process.Start は実行ファイルでないもの（URL、.tvpi など）を開けない: xdg-open を PATH に見つけても起こさず、
// Win32Exception を投げる。そこで TVGet に組み込み（System.Diagnostics.Process を隠す）、実行できなかったものを
// PATH の xdg-open に渡す。それ以外は System の Process そのまま（TVGet.csproj で System.dll に別名 sys を付ける）。
extern alias sys;

namespace System.Diagnostics
{
	internal class Process : sys::System.Diagnostics.Process
	{
		public static new Process Start(string fileName)
		{
			try
			{
				sys::System.Diagnostics.Process.Start(fileName);
			}
			catch (System.ComponentModel.Win32Exception)
			{
				ProcessStartInfo psi = new ProcessStartInfo("xdg-open", "\"" + fileName + "\"");
				psi.UseShellExecute = false;
				sys::System.Diagnostics.Process.Start(psi);
			}
			// シェル実行は開いた先のプロセスを返さない
			return null;
		}

		public static new Process Start(ProcessStartInfo startInfo)
		{
			Process ps = new Process();
			ps.StartInfo = startInfo;
			ps.Start();
			return ps;
		}
	}
}
