/*
 * Holds the program's window, list, programme view, notice and task settings in memory and
 * persists them to TVGet.ini through the Win32 profile-string API. GetIniData fills the fields
 * from the FORM, SETUP, VIEW, NOTICE and TASKS sections, using a built-in default for each missing
 * key, and SetIniData writes the same keys back. Between those two calls, callers read and change
 * the values through the properties and Get/Set methods. Two pairs of ListView helpers exchange
 * column display order with a list control through LVM messages, so an order captured from a list
 * is saved and can be applied again after the next load. Most values stay as raw INI text, and
 * only numbers, booleans and the order and rank arrays are parsed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;//dll外部使用


namespace TVGet
{
	public class clsINIControl
	{
		/// <summary>
		/// Base of the ListView message range: 0x1000 + 59 reads a list's column order array and
		/// 0x1000 + 58 sets it. The column-order helpers below use both messages.
		/// </summary>
		private const int LVM_FIRST = 0x1000;
		private const int LVM_GETCOLUMNORDERARRAY = (LVM_FIRST + 59);
		private const int LVM_SETCOLUMNORDERARRAY = (LVM_FIRST + 58); //配列による桁の配置順の設定

		//Get ini file
		[DllImport("kernel32.dll")]
		private static extern uint GetPrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpDefault,
			StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);

		//Set File
		[DllImport("kernel32.dll")]
		private static extern uint WritePrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpEntryString,
			string lpFileName);

		/// <summary>
		/// Overload with an int[] lParam, so the column-order array is marshalled as a pointer to
		/// its first element for the get and set column-order messages.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern int SendMessage(
			IntPtr hWnd,
			int msg,
			int wParam,
			int[] lParam
			);
      
		/// <summary>
		/// Full path of the INI file, fixed at construction. Every read and write below uses it.
		/// </summary>
		private string strFileName;
		/// <summary>
		/// The width lists are kept as the raw comma-separated INI text and are neither split nor
		/// checked in this class.
		/// </summary>
		private string strColumWidth;
		private string strComboWidth;
		private string strWindowSize;
		private string strWindowState;
		private string strWindowLocation;
		private string strTreeViewSelect;
		/// <summary>
		/// Display order of the main list's columns, one column index per slot. Ten slots match
		/// LISTVIEWCOLUM_ORDER, but SetListColumnHeaderOrder can replace the array with one sized
		/// to the ListView's column count.
		/// </summary>
		private int[] intListColumn = new int[10];

		private string strViewSize;
		private string strViewState;
		private string strViewLocation;
		private string strListViewDateFormat;
		private int intTreeFontSize;
		private int intListFontSize;

		private int intViewHour;
		private int intViewHeight;
		private int intViewWidth;
		private int intViewChannelHeight;
		private int intViewTimeWidth;
		private string strNameColor;
		private string strTimeColor;
		private string strChColor;
		private string strScrollBarColor;
		private string strNameReverseColor;

		private bool booViewScrollBar;
		private int intOldTimeCount;
		private int intNewTimeCount;
		private bool booViewPattern;
		private bool booViewAlways;
		private int intViewStartTime;

		private string strViewColumWidth;
		private bool booViewIcon;
		private int intProgramFontSize;

		/// <summary>
		/// One flag per icon rank, eight in all, stored as one comma-separated ICON_RANK value.
		/// </summary>
		private bool[] booView_Icon_Rank = new bool[8];
		private int intToolTipAutoPopDelay;
		private int intToolTipInitialDelay;
		private int intToolTipReshowDelay;

		private string strNoticeNormal;
		private string strNoticeNormalExtra;
		private string strNoticeEnd;
		private string strNoticeEndExtra;
		private string strNoticeDifferent;
		private string strNoticeDifferentExtra;
		private string strNoticeNothing;
		private string strNoticeNoSearch;
		private string strNoticeNoProgram;
		private int intNoticeFontSize;
		/// <summary>
		/// Column order of the notice list, with six slots matching the six entries SetIniData
		/// writes.
		/// </summary>
		private int[] intNoticeListColumn = new int[6];

		/// <summary>
		/// Settings for one task slot. Each field maps to a TASKS key built from the slot index, so
		/// slot 1 uses TASK1_ACTIVE, TASK1_NAME, TASK1_DIFF, TASK1_MARGIN and TASK1_IMPORTANT.
		/// </summary>
		public struct sctTASKS
		{
			public int intActive;
			public string strName;
			public int intCheckCapDiff;
			public int intCheckCapMargin;
			public int intImportant;
		}
		/// <summary>
		/// Three task slots, indexed 0 to 2 by GetIniData, SetIniData, GetTasks and SetTasks.
		/// Because sctTASKS is a struct, each slot holds its own copy of the values.
		/// </summary>
		private sctTASKS[] sctTasks = new sctTASKS[3];

		private string[] strTask_ColorLevel = new string[6];

		private bool booTask_OverChOutside;
		private int intTask_OverChOutside;

		//-----------------------------------
		// 初期処理
		//-----------------------------------
		public clsINIControl()
		{
			// The path is resolved once from the working directory, so a later change of current
			// directory does not move the file. If the file is absent, each read in GetIniData
			// returns its default.
			strFileName = Environment.CurrentDirectory + "\\TVGet.ini";
		}

		//-----------------------------------
		// INIファイルから設定を取得して返します
		//-----------------------------------
		public void GetIniData()
		{
			string buff;
			char[] spl = { ',' };

			// Any exception jumps to the empty catch. Examples are a non-numeric value in
			// Convert.ToInt32 or too few comma-separated items for a fixed-size loop. Reading then
			// stops at that key, and every later field keeps its previous value: zero, false or
			// null on a first call.
			try
			{
				//スタート処理開始
				#region スタートフォーム

				StringBuilder retval = new StringBuilder(256);
				// The same 256-character buffer is refilled by each call, so a stored value longer
				// than 255 characters comes back truncated. The third argument is the text
				// returned when the key is missing.
				GetPrivateProfileString("FORM", "LISTVIEWCOLUM", "25,102,65,34,131,158,285,60,60,60", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strColumWidth = buff;

				GetPrivateProfileString("FORM", "COMBOCOLUM", "37,100,60,150,75,100,60,150,75,135", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strComboWidth = buff;

				// The default keeps its space after the comma; the size is stored as text, not
				// parsed here.
				GetPrivateProfileString("FORM", "WINDOWSIZE", "700, 640", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strWindowSize = buff;

				GetPrivateProfileString("FORM", "WINDOWSTATE", "0", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strWindowState = buff;

				GetPrivateProfileString("FORM", "WINDOWLOCATION", "0,0", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strWindowLocation = buff;

				GetPrivateProfileString("FORM", "TREEVIEWSELECT", "キーワード", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strTreeViewSelect = buff;

				GetPrivateProfileString("FORM", "TREEFONT_SIZE", "9", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// An empty or non-numeric value makes Convert.ToInt32 throw, which ends the whole
				// load through the catch.
				intTreeFontSize = Convert.ToInt32(buff);

				GetPrivateProfileString("FORM", "LISTFONT_SIZE", "9", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intListFontSize = Convert.ToInt32(buff);

				GetPrivateProfileString("FORM", "LISTVIEWCOLUM_ORDER", "0,1,2,3,4,5,6,7,8,9", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				string strColume = buff;
				// Split is capped at ten parts, and the default yields the indices 0 through 9.
				// With fewer than ten items, strColuArray[i] throws inside the loop. With more
				// than ten, the rest stays joined in the tenth part ("9,10"), which then fails to
				// parse.
				string[] strColuArray = strColume.Split(spl, 10);
				for (int i = 0; i < 10; i++)
				{
					intListColumn[i] = Convert.ToInt32(strColuArray[i]);
				}
				#endregion 
				//スタート処理終了

				//表示処理開始
				#region 表示フォーム

				GetPrivateProfileString("SETUP", "DATE_FORMAT", "MM/dd(ddd) HH:mm", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strListViewDateFormat = buff;

				GetPrivateProfileString("VIEW", "WINDOWSIZE", "700, 640", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strViewSize = buff;

				GetPrivateProfileString("VIEW", "WINDOWSTATE", "0", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strViewState = buff;

				GetPrivateProfileString("VIEW", "WINDOWLOCATION", "0,0", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strViewLocation = buff;

				GetPrivateProfileString("VIEW", "HOUR", "4", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewHour = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "HEIGHT", "3", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewHeight = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "WIDTH", "96", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewWidth = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "HOUR", "4", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewHour = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "CHANNEL_HEIGHT", "48", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewChannelHeight = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "TIME_WIDTH", "24", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewTimeWidth = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "OLDTIME_COUNT", "4", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intOldTimeCount = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "NEWTIME_COUNT", "7", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intNewTimeCount = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "VIEW_PATTERN", "false", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// Convert.ToBoolean accepts true and false in any letter case, so the "True" or
				// "False" text written by bool.ToString in SetIniData reads back correctly.
				booViewPattern = Convert.ToBoolean(buff);

				GetPrivateProfileString("VIEW", "VIEW_ONEHOUR", "false", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// The VIEW_ONEHOUR key feeds booViewAlways, which is exposed as ViewViewAlways.
				booViewAlways = Convert.ToBoolean(buff);

				GetPrivateProfileString("VIEW", "START_TIME", "5", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intViewStartTime = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "SCROLLBAR", "false", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				booViewScrollBar = Convert.ToBoolean(buff);

				GetPrivateProfileString("VIEW", "NAME_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNameColor = buff;

				GetPrivateProfileString("VIEW", "NAME_REVERSE_COLOR", "Pink", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNameReverseColor = buff;

				GetPrivateProfileString("VIEW", "TIME_COLOR", "Pink", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strTimeColor = buff;

				GetPrivateProfileString("VIEW", "CH_COLOR", "Yellow", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strChColor = buff;

				GetPrivateProfileString("VIEW", "SCROLLBAR_COLOR", "Blue", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strScrollBarColor = buff;

				GetPrivateProfileString("VIEW", "ICON", "false", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				booViewIcon = Convert.ToBoolean(buff);

				GetPrivateProfileString("VIEW", "FONT_SIZE", "9", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intProgramFontSize = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "ICON_RANK", "false,false,false,false,false,false,false,true", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				string strView_Icon_Rank = buff;
				// Eight flags are expected, and the default sets only the last one. Split is
				// capped at eight parts, so a shorter list throws in the loop and stops the load.
				string[] strView_Icon_Rank_Array = strView_Icon_Rank.Split(spl, 8);
				for (int i = 0; i < 8; i++)
				{
					booView_Icon_Rank[i] = Convert.ToBoolean(strView_Icon_Rank_Array[i]);
				}

				GetPrivateProfileString("VIEW", "TOOLTIP_AUTOPOPDELAY", "10000", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// Defaults for the three tooltip delays are 10000, 500 and 100 when their keys are
				// absent.
				intToolTipAutoPopDelay = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "TOOLTIP_INITIALDELAY", "500", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intToolTipInitialDelay = Convert.ToInt32(buff);

				GetPrivateProfileString("VIEW", "TOOLTIP_RESHOWDELAY", "100", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intToolTipReshowDelay = Convert.ToInt32(buff);

				#endregion
				//表示処理終了

				//移動処理開始
				#region 移動フォーム

				GetPrivateProfileString("NOTICE", "NORMAL_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeNormal = buff;

				GetPrivateProfileString("NOTICE", "NORMALEXTRA_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeNormalExtra = buff;

				GetPrivateProfileString("NOTICE", "END_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeEnd = buff;

				GetPrivateProfileString("NOTICE", "ENDEXTRA_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeEndExtra = buff;

				GetPrivateProfileString("NOTICE", "DIFFERENT_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeDifferent = buff;

				GetPrivateProfileString("NOTICE", "DIFFERENTEXTRA_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeDifferentExtra = buff;

				GetPrivateProfileString("NOTICE", "NOTHING_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeNothing = buff;

				GetPrivateProfileString("NOTICE", "NOSEARCH_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeNoSearch = buff;

				GetPrivateProfileString("NOTICE", "NOPROGRAM_COLOR", "White", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				strNoticeNoProgram = buff;

				GetPrivateProfileString("NOTICE", "LISTFONT_SIZE", "9", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intNoticeFontSize = Convert.ToInt32(buff);

				GetPrivateProfileString("NOTICE", "COLUM_WIDTH", "222,127,187,111,111,157,432", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// The notice column widths are kept as one raw comma-separated string.
				strViewColumWidth = buff;

				GetPrivateProfileString("NOTICE", "LISTVIEWCOLUM_ORDER", "0,1,2,3,4,5", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				string strNoticeColume = buff;
				// Only the first six parts are parsed, and extra parts are ignored. A list with
				// fewer than six items throws in the loop.
				string[] strNoticeColuArray = strNoticeColume.Split(spl, 10);
				for (int i = 0; i < 6; i++)
				{
					intNoticeListColumn[i] = Convert.ToInt32(strNoticeColuArray[i]);
				}
				#endregion 
				//移動処理終了

				//タスク処理開始
				#region タスク

				for (int i = 0; i < 3; i++)
				{
					// Keys are built from the slot index; for example, i = 2 gives TASK2_ACTIVE.
					// The defaults 0, empty name, 3, 10 and 9 apply key by key.
					GetPrivateProfileString("TASKS", "TASK" + i + "_ACTIVE", "0", retval, (uint)retval.Capacity, strFileName);
					buff = retval.ToString();
					sctTasks[i].intActive = Convert.ToInt32(buff);

					GetPrivateProfileString("TASKS", "TASK" + i + "_NAME", "", retval, (uint)retval.Capacity, strFileName);
					buff = retval.ToString();
					sctTasks[i].strName = buff;

					GetPrivateProfileString("TASKS", "TASK" + i + "_DIFF", "3", retval, (uint)retval.Capacity, strFileName);
					buff = retval.ToString();
					sctTasks[i].intCheckCapDiff = Convert.ToInt32(buff);

					GetPrivateProfileString("TASKS", "TASK" + i + "_MARGIN", "10", retval, (uint)retval.Capacity, strFileName);
					buff = retval.ToString();
					sctTasks[i].intCheckCapMargin = Convert.ToInt32(buff);

					GetPrivateProfileString("TASKS", "TASK" + i + "_IMPORTANT", "9", retval, (uint)retval.Capacity, strFileName);
					buff = retval.ToString();
					sctTasks[i].intImportant = Convert.ToInt32(buff);
				}


				GetPrivateProfileString("TASKS", "OVERCH_ACTIVE", "false", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				// Defaults are false for OVERCH_ACTIVE and 200 for OVERCH_VALUE.
				booTask_OverChOutside = Convert.ToBoolean(buff);

				GetPrivateProfileString("TASKS", "OVERCH_VALUE", "200", retval, (uint)retval.Capacity, strFileName);
				buff = retval.ToString();
				intTask_OverChOutside = Convert.ToInt32(buff);

				#endregion
				//タスク処理終了

			}
			catch
			{
			}
		}

		//-----------------------------------
		// INIファイルに保存します
		//-----------------------------------
		public void SetIniData()
		{
			// Each key is written by its own API call, so an exception part-way leaves earlier
			// keys updated and later ones unchanged in the file. The empty catch hides that
			// exception from the caller.
			try
			{
				//スタート処理開始
				#region スタートフォーム

				string strWrite = "";

				// A string field that GetIniData never filled is still null here, and the API
				// deletes the key for a null value instead of writing it.
				WritePrivateProfileString("FORM", "LISTVIEWCOLUM", strColumWidth, strFileName);

				WritePrivateProfileString("FORM", "COMBOCOLUM", strComboWidth, strFileName);

				WritePrivateProfileString("FORM", "WINDOWSIZE", strWindowSize, strFileName);

				WritePrivateProfileString("FORM", "WINDOWSTATE", strWindowState, strFileName);

				WritePrivateProfileString("FORM", "WINDOWLOCATION", strWindowLocation, strFileName);

				WritePrivateProfileString("FORM", "TREEVIEWSELECT", strTreeViewSelect, strFileName);

				WritePrivateProfileString("FORM", "TREEFONT_SIZE", intTreeFontSize.ToString(), strFileName);

				WritePrivateProfileString("FORM", "LISTFONT_SIZE", intListFontSize.ToString(), strFileName);

				strWrite = "";
				// Joins the ten entries with commas and no trailing comma, so {0,…,9} becomes
				// "0,1,2,3,4,5,6,7,8,9". Reading intListColumn[9] needs at least ten entries. A
				// shorter array taken from a ListView throws here, and the catch skips every later
				// key.
				for (int i = 0; i < 9; i++)
				{
					strWrite = strWrite + intListColumn[i].ToString() + ",";
				}
				strWrite = strWrite + intListColumn[9].ToString();
				WritePrivateProfileString("FORM", "LISTVIEWCOLUM_ORDER", strWrite, strFileName);

				#endregion 
				//スタート処理終了


				//表示処理開始
				#region 表示フォーム

				WritePrivateProfileString("SETUP", "DATE_FORMAT", strListViewDateFormat, strFileName);

				WritePrivateProfileString("VIEW", "WINDOWSIZE", strViewSize, strFileName);

				WritePrivateProfileString("VIEW", "WINDOWSTATE", strViewState, strFileName);

				WritePrivateProfileString("VIEW", "WINDOWLOCATION", strViewLocation, strFileName);

				WritePrivateProfileString("VIEW", "HOUR", intViewHour.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "HEIGHT", intViewHeight.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "WIDTH", intViewWidth.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "CHANNEL_HEIGHT", intViewChannelHeight.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "TIME_WIDTH", intViewTimeWidth.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "OLDTIME_COUNT", intOldTimeCount.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "NEWTIME_COUNT", intNewTimeCount.ToString(), strFileName);

				// bool.ToString writes "True" or "False", which GetIniData parses back.
				WritePrivateProfileString("VIEW", "VIEW_PATTERN", booViewPattern.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "START_TIME", intViewStartTime.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "SCROLLBAR", booViewScrollBar.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "NAME_COLOR", strNameColor, strFileName);

				WritePrivateProfileString("VIEW", "NAME_REVERSE_COLOR", strNameReverseColor, strFileName);

				WritePrivateProfileString("VIEW", "TIME_COLOR", strTimeColor, strFileName);

				WritePrivateProfileString("VIEW", "CH_COLOR", strChColor, strFileName);

				WritePrivateProfileString("VIEW", "SCROLLBAR_COLOR", strScrollBarColor, strFileName);

				WritePrivateProfileString("VIEW", "VIEW_ONEHOUR", booViewAlways.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "ICON", booViewIcon.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "FONT_SIZE", intProgramFontSize.ToString(), strFileName);

				strWrite = "";
				// Seven flags with trailing commas, then the eighth flag without one, giving eight
				// values. An array shorter than eight, as SetViewIconRank can install, throws
				// here.
				for (int i = 0; i < 7; i++)
				{
					strWrite = strWrite + booView_Icon_Rank[i].ToString() + ",";
				}
				strWrite = strWrite + booView_Icon_Rank[7].ToString();
				WritePrivateProfileString("VIEW", "ICON_RANK", strWrite, strFileName);

				WritePrivateProfileString("VIEW", "TOOLTIP_AUTOPOPDELAY", intToolTipAutoPopDelay.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "TOOLTIP_INITIALDELAY", intToolTipInitialDelay.ToString(), strFileName);

				WritePrivateProfileString("VIEW", "TOOLTIP_RESHOWDELAY", intToolTipReshowDelay.ToString(), strFileName);

				#endregion 
				//表示処理終了

				//移動処理開始
				#region 移動フォーム

				WritePrivateProfileString("NOTICE", "NORMAL_COLOR", strNoticeNormal, strFileName);

				WritePrivateProfileString("NOTICE", "NORMALEXTRA_COLOR", strNoticeNormalExtra, strFileName);

				WritePrivateProfileString("NOTICE", "END_COLOR", strNoticeEnd, strFileName);

				WritePrivateProfileString("NOTICE", "ENDEXTRA_COLOR", strNoticeEndExtra, strFileName);

				WritePrivateProfileString("NOTICE", "DIFFERENT_COLOR", strNoticeDifferent, strFileName);

				WritePrivateProfileString("NOTICE", "DIFFERENTEXTRA_COLOR", strNoticeDifferentExtra, strFileName);

				WritePrivateProfileString("NOTICE", "NOTHING_COLOR", strNoticeNothing, strFileName);

				WritePrivateProfileString("NOTICE", "NOSEARCH_COLOR", strNoticeNoSearch, strFileName);

				WritePrivateProfileString("NOTICE", "NOPROGRAM_COLOR", strNoticeNoProgram, strFileName);

				WritePrivateProfileString("NOTICE", "LISTFONT_SIZE", intNoticeFontSize.ToString(), strFileName);

				WritePrivateProfileString("NOTICE", "COLUM_WIDTH", strViewColumWidth, strFileName);

				strWrite = "";
				// Same joining rule as the main list order, over six entries. An array shorter
				// than six from SetNoticeListColumnHeaderOrder throws at intNoticeListColumn[5].
				for (int i = 0; i < 5; i++)
				{
					strWrite = strWrite + intNoticeListColumn[i].ToString() + ",";
				}
				strWrite = strWrite + intNoticeListColumn[5].ToString();
				WritePrivateProfileString("NOTICE", "LISTVIEWCOLUM_ORDER", strWrite, strFileName);

				#endregion 
				//移動処理終了


				//タスク処理開始
				#region タスク

				for (int i = 0; i < 3; i++)
				{
					WritePrivateProfileString("TASKS", "TASK" + i + "_ACTIVE", sctTasks[i].intActive.ToString(), strFileName);
					// A null task name removes the TASKn_NAME key instead of writing it.
					WritePrivateProfileString("TASKS", "TASK" + i + "_NAME", sctTasks[i].strName, strFileName);
					WritePrivateProfileString("TASKS", "TASK" + i + "_DIFF", sctTasks[i].intCheckCapDiff.ToString(), strFileName);
					WritePrivateProfileString("TASKS", "TASK" + i + "_MARGIN", sctTasks[i].intCheckCapMargin.ToString(), strFileName);
					WritePrivateProfileString("TASKS", "TASK" + i + "_IMPORTANT", sctTasks[i].intImportant.ToString(), strFileName);
				}

				WritePrivateProfileString("TASKS", "OVERCH_ACTIVE", booTask_OverChOutside.ToString(), strFileName);
				WritePrivateProfileString("TASKS", "OVERCH_VALUE", intTask_OverChOutside.ToString(), strFileName);

				#endregion
				//タスク処理終了

			}
			catch
			{
			}
		}

		//-----------------------------------
		// リストの列の順番変わったら配置設定しますぜ
		//-----------------------------------
		public void SetListColumnHeaderOrder(ListView lv)
		{
			// Asks the control for its current display order. The array receives one column index
			// per display position, so after column 2 is dragged to the front it reads {2,0,1,…}.
			int intColumn = lv.Columns.Count;
			int[] Order = new int[intColumn];
			int ret = SendMessage(lv.Handle, LVM_GETCOLUMNORDERARRAY, intColumn, Order);

			// Only a return value of exactly 1 replaces the stored order; any other result keeps
			// the previous array.
			if (ret == 1)
			{
				// The control's array becomes the stored order itself, so its length is now the
				// ListView's column count rather than ten.
				intListColumn = Order;
			}
		}

		//-----------------------------------
		// リストの列の順番を変更しますぜ
		//-----------------------------------
		public void ChangeListColumnHeaderOrder(ListView lv)
		{
			// Applies the stored order to the control, passing the array length as the column
			// count. It uses whatever order GetIniData or SetListColumnHeaderOrder last stored.
			SendMessage(lv.Handle, LVM_SETCOLUMNORDERARRAY, intListColumn.Length, intListColumn);
		}
		
		//-----------------------------------
		// フォーム
		//-----------------------------------
		public int TreeFontSize
		{
			get
			{
				return intTreeFontSize;
			}
			set
			{
				intTreeFontSize = value;
			}
		}

		public int ListFontSize
		{
			get
			{
				return intListFontSize;
			}
			set
			{
				intListFontSize = value;
			}
		}

		/// <summary>
		/// Returned and stored as the raw comma-separated text, unparsed.
		/// </summary>
		public string ListViewColumWidth
		{
			get
			{
				return strColumWidth;
			}
			set
			{
				strColumWidth = value;
			}
		}

		public string ComboWidth
		{
			get
			{
				return strComboWidth;
			}
			set
			{
				strComboWidth = value;
			}
		}

		//-----------------------------------
		// フォームサイズ
		//-----------------------------------
		public string FormSize
		{
			get
			{
				return strWindowSize;
			}
			set
			{
				strWindowSize = value;
			}
		}

		//-----------------------------------
		// フォーム状態
		//-----------------------------------
		public FormWindowState FormState
		{
			get
			{
				// "Min" maps to Minimized and "Max" to Maximized. Anything else, including the INI
				// default "0", maps to Normal.
				if (strWindowState == "Min")
				{
					return System.Windows.Forms.FormWindowState.Minimized;
				}
				else if (strWindowState == "Max")
				{
					return System.Windows.Forms.FormWindowState.Maximized;
				}

				return System.Windows.Forms.FormWindowState.Normal;
			}
			set
			{
				// Any state other than Minimized or Maximized is stored as "Normal", which the
				// getter maps back to Normal.
				if (value == System.Windows.Forms.FormWindowState.Minimized)
				{
					strWindowState = "Min";
				}
				else if (value == System.Windows.Forms.FormWindowState.Maximized)
				{
					strWindowState = "Max";
				}
				else
				{
					strWindowState = "Normal";
				}
			}
		}

		//-----------------------------------
		// フォーム開始位置
		//-----------------------------------
		public string FormLocation
		{
			get
			{
				return strWindowLocation;
			}
			set
			{
				strWindowLocation = value;
			}
		}

		//-----------------------------------
		// 日付方法
		//-----------------------------------
		public string DateFormat
		{
			get
			{
				return strListViewDateFormat;
			}
			set
			{
				strListViewDateFormat = value;
				// Unlike the other setters, this one also writes the key to the INI file at once,
				// without waiting for SetIniData.
				WritePrivateProfileString("SETUP", "DATE_FORMAT", strListViewDateFormat, strFileName);
			}
		}

		//-----------------------------------
		// Treeの選択要素
		//-----------------------------------
		public string TreeViewSelect
		{
			get
			{
				return strTreeViewSelect;
			}
			set
			{
				strTreeViewSelect = value;
			}
		}

		//-----------------------------------
		// フォームサイズ
		//-----------------------------------
		public string ViewSize
		{
			get
			{
				return strViewSize;
			}
			set
			{
				strViewSize = value;
			}
		}

		//-----------------------------------
		// フォーム状態
		//-----------------------------------
		public FormWindowState ViewState
		{
			get
			{
				// Same mapping as FormState, for the programme view window: "Min", "Max", and
				// Normal for any other text.
				if (strViewState == "Min")
				{
					return System.Windows.Forms.FormWindowState.Minimized;
				}
				else if (strViewState == "Max")
				{
					return System.Windows.Forms.FormWindowState.Maximized;
				}

				return System.Windows.Forms.FormWindowState.Normal;
			}
			set
			{
				// Stored as "Min", "Max" or "Normal" and written by SetIniData under
				// VIEW/WINDOWSTATE.
				if (value == System.Windows.Forms.FormWindowState.Minimized)
				{
					strViewState = "Min";
				}
				else if (value == System.Windows.Forms.FormWindowState.Maximized)
				{
					strViewState = "Max";
				}
				else
				{
					strViewState = "Normal";
				}
			}
		}

		//-----------------------------------
		// フォーム開始位置
		//-----------------------------------
		public string ViewLocation
		{
			get
			{
				return strViewLocation;
			}
			set
			{
				strViewLocation = value;
			}
		}

		//-----------------------------------
		// テレビ番組データの高さ
		//-----------------------------------
		public int ViewHeight
		{
			get
			{
				return intViewHeight;
			}
			set
			{
				intViewHeight = value;
			}
		}

		//-----------------------------------
		// テレビ番組データの時間
		//-----------------------------------
		public int ViewHour
		{
			get
			{
				return intViewHour;
			}
			set
			{
				intViewHour = value;
			}
		}

		//-----------------------------------
		// テレビ番組データの幅
		//-----------------------------------
		public int ViewWidth
		{
			get
			{
				return intViewWidth;
			}
			set
			{
				intViewWidth = value;
			}
		}

		//-----------------------------------
		// テレビの局表示サイズ
		//-----------------------------------
		public int ViewChannelHeight
		{
			get
			{
				return intViewChannelHeight;
			}
			set
			{
				intViewChannelHeight = value;
			}
		}

		//-----------------------------------
		// テレビの時間表示サイズ
		//-----------------------------------
		public int ViewTimeWidth
		{
			get
			{
				return intViewTimeWidth;
			}
			set
			{
				intViewTimeWidth = value;
			}
		}

		//-----------------------------------
		// 番組名色
		//-----------------------------------
		public string ViewNameColor
		{
			get
			{
				// The colour settings here hold the INI text as read, with defaults such as
				// "White" or "Pink", and are not validated in this class.
				return strNameColor;
			}
			set
			{
				strNameColor = value;
			}
		}

		//-----------------------------------
		// 時間色
		//-----------------------------------
		public string ViewTimeColor
		{
			get
			{
				return strTimeColor;
			}
			set
			{
				strTimeColor = value;
			}
		}

		//-----------------------------------
		// 局色
		//-----------------------------------
		public string ViewChColor
		{
			get
			{
				return strChColor;
			}
			set
			{
				strChColor = value;
			}
		}

		//-----------------------------------
		// 色
		//-----------------------------------
		public string ViewScrollBarColor
		{
			get
			{
				return strScrollBarColor;
			}
			set
			{
				strScrollBarColor = value;
			}
		}

		//-----------------------------------
		// 色
		//-----------------------------------
		public string ViewNameReverseColor
		{
			get
			{
				return strNameReverseColor;
			}
			set
			{
				strNameReverseColor = value;
			}
		}

		//-----------------------------------
		// スクロールバーが表示されているか
		//-----------------------------------
		public bool ViewViewScrollBar
		{
			get
			{
				return booViewScrollBar;
			}
			set
			{
				booViewScrollBar = value;
			}
		}

		//-----------------------------------
		// アイコンが表示されているか
		//-----------------------------------
		public bool ViewViewIcon
		{
			get
			{
				return booViewIcon;
			}
			set
			{
				booViewIcon = value;
			}
		}

		//-----------------------------------
		// 過去番組表示
		//-----------------------------------
		public int ViewOldTimeCount
		{
			get
			{
				return intOldTimeCount;
			}
			set
			{
				intOldTimeCount = value;
			}
		}

		//-----------------------------------
		// 未来番組表示
		//-----------------------------------
		public int ViewNewTimeCount
		{
			get
			{
				return intNewTimeCount;
			}
			set
			{
				intNewTimeCount = value;
			}
		}

		//-----------------------------------
		// パターン
		//-----------------------------------
		public bool ViewViewPattern
		{
			get
			{
				return booViewPattern;
			}
			set
			{
				booViewPattern = value;
			}
		}

		/// <summary>
		/// Backed by the VIEW_ONEHOUR key, default false.
		/// </summary>
		public bool ViewViewAlways
		{
			get
			{
				return booViewAlways;
			}
			set
			{
				booViewAlways = value;
			}
		}

		//-----------------------------------
		// 表示開始時間
		//-----------------------------------
		public int ViewViewStartTime
		{
			get
			{
				return intViewStartTime;
			}
			set
			{
				intViewStartTime = value;
			}
		}

		//-----------------------------------
		// 列幅
		//-----------------------------------
		public string ViewViewColumWidth
		{
			get
			{
				return strViewColumWidth;
			}
			set
			{
				strViewColumWidth = value;
			}
		}

		//-----------------------------------
		// フォント
		//-----------------------------------
		public int ViewProgramFontSize
		{
			get
			{
				return intProgramFontSize;
			}
			set
			{
				intProgramFontSize = value;
			}
		}

		//-----------------------------------
		// アイコン優先度を返します
		//-----------------------------------
		public bool[] GetViewIconRank()
		{
			// Returns the stored array itself, not a copy, so changes made by the caller alter
			// what SetIniData writes.
			return booView_Icon_Rank;
		}

		//-----------------------------------
		// アイコン優先度をセットします
		//-----------------------------------
		public void SetViewIconRank(bool[] booRank)
		{
			// Keeps the caller's array by reference. SetIniData reads its first eight entries, so
			// the array needs at least eight.
			booView_Icon_Rank = booRank;
		}

		public int ViewToolTipAutoPopDelay
		{
			get
			{
				// Holds the TOOLTIP_AUTOPOPDELAY value; its two neighbours hold
				// TOOLTIP_INITIALDELAY and TOOLTIP_RESHOWDELAY, all written back as integers.
				return intToolTipAutoPopDelay;
			}
			set
			{
				intToolTipAutoPopDelay = value;
			}
		}

		public int ViewToolTipInitialDelay
		{
			get
			{
				return intToolTipInitialDelay;
			}
			set
			{
				intToolTipInitialDelay = value;
			}
		}

		public int ViewToolTipReshowDelay
		{
			get
			{
				return intToolTipReshowDelay;
			}
			set
			{
				intToolTipReshowDelay = value;
			}
		}


		//-----------------------------------
		// 移動表示--開始
		//-----------------------------------
		public int NoticeFontSize
		{
			get
			{
				// Backed by NOTICE/LISTFONT_SIZE, default 9, which is separate from the FORM
				// section's list font size.
				return intNoticeFontSize;
			}
			set
			{
				intNoticeFontSize = value;
			}
		}

		public string NoticeNormalColor
		{
			get
			{
				// The notice colour properties each map to a NOTICE *_COLOR key whose default is
				// "White", kept as raw text.
				return strNoticeNormal;
			}
			set
			{
				strNoticeNormal = value;
			}
		}

		public string NoticeNormalExtraColor
		{
			get
			{
				return strNoticeNormalExtra;
			}
			set
			{
				strNoticeNormalExtra = value;
			}
		}

		public string NoticeEndColor
		{
			get
			{
				return strNoticeEnd;
			}
			set
			{
				strNoticeEnd = value;
			}
		}

		public string NoticeEndExtraColor
		{
			get
			{
				return strNoticeEndExtra;
			}
			set
			{
				strNoticeEndExtra = value;
			}
		}

		public string NoticeDifferentColor
		{
			get
			{
				return strNoticeDifferent;
			}
			set
			{
				strNoticeDifferent = value;
			}
		}

		public string NoticeDifferentExtraColor
		{
			get
			{
				return strNoticeDifferentExtra;
			}
			set
			{
				strNoticeDifferentExtra = value;
			}
		}

		public string NoticeNothingColor
		{
			get
			{
				return strNoticeNothing;
			}
			set
			{
				strNoticeNothing = value;
			}
		}

		public string NoticeNoSearchColor
		{
			get
			{
				return strNoticeNoSearch;
			}
			set
			{
				strNoticeNoSearch = value;
			}
		}

		public string NoticeNoProgramColor
		{
			get
			{
				return strNoticeNoProgram;
			}
			set
			{
				strNoticeNoProgram = value;
			}
		}


		//-----------------------------------
		// でぃすぷれいのリストの列の順番を設定しますぜ
		//-----------------------------------
		public void SetNoticeListColumnHeaderOrder(ListView lv)
		{
			int intColumn = lv.Columns.Count;
			int[] Order = new int[intColumn];
			// Same request as SetListColumnHeaderOrder, for the notice list. The returned array
			// has one index per column in display order.
			int ret = SendMessage(lv.Handle, LVM_GETCOLUMNORDERARRAY, intColumn, Order);

			if (ret == 1)
			{
				// Replaces the six-slot array with one sized to the control's column count.
				// SetIniData then reads entries 0 to 5 from it.
				intNoticeListColumn = Order;
			}
		}

		//-----------------------------------
		// でぃすぷれいのリストの列の順番を変更しますぜ
		//-----------------------------------
		public void ChangeNoticeListColumnHeaderOrder(ListView lv)
		{
			// Applies the stored notice order, passing its length as the column count.
			SendMessage(lv.Handle, LVM_SETCOLUMNORDERARRAY, intNoticeListColumn.Length, intNoticeListColumn);
		}
		//-----------------------------------
		// 移動表示--終了
		//-----------------------------------

		//-----------------------------------
		// タスク 開始
		//-----------------------------------
		public void SetTasks(sctTASKS Task, int intValue)
		{
			// intValue must be 0, 1 or 2, or an IndexOutOfRangeException is thrown. The struct's
			// values are copied into the slot.
			sctTasks[intValue] = Task;
		}

		public sctTASKS GetTasks(int intValue)
		{
			// Returns a copy of the slot, so editing the result changes nothing until it is passed
			// back through SetTasks.
			return sctTasks[intValue];
		}

		public int TaskOverCh_Value
		{
			get
			{
				// Backed by TASKS/OVERCH_VALUE, default 200 when the key is missing.
				return intTask_OverChOutside;
			}
			set
			{
				intTask_OverChOutside = value;
			}
		}

		public bool TaskOverCh_Active
		{
			get
			{
				// Backed by TASKS/OVERCH_ACTIVE, default false, saved as "True" or "False".
				return booTask_OverChOutside;
			}
			set
			{
				booTask_OverChOutside = value;
			}
		}
		//タスク 終了
	}
}
