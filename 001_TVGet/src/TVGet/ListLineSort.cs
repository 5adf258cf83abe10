/*
 * Orders ListView rows by one column as an IComparer: column 0 compares image indexes, column 3
 * compares the first run of digits in each cell as a number when both cells have digits and
 * otherwise falls back to text, and other columns compare text. When the flag is false, every
 * result is negated for descending order.
 */
using System;

namespace TVGet
{
	/// <summary>
	/// リストビュー行ソート用クラス
	/// </summary>
	public class ListLineSort : System.Collections.IComparer 
	{
		private int col;
		private bool sortFlag; //ソートを昇順にするか
		public ListLineSort(int p_col,bool p_flag)
		{
			col=p_col;
			sortFlag=p_flag;
		}

		public int Compare(object x, object y) 
		{
			int result;
			System.Windows.Forms.ListViewItem i1=(System.Windows.Forms.ListViewItem)x;
			System.Windows.Forms.ListViewItem i2=(System.Windows.Forms.ListViewItem)y;
			//指定した列のテキストを比較する
			if (col==0)
			{
				//1列目はアイメージ情報でソート
				result=i1.ImageIndex.CompareTo(i2.ImageIndex);
			}
			else if(col==3)
			{
				//4列目＝サイズはByte数でソート
				int iCellNo1=this.StringToInt(i1.SubItems[col].Text);
				int iCellNo2=this.StringToInt(i2.SubItems[col].Text);

				//Byte数でソート
				if (iCellNo1 > -1 && iCellNo2 > -1)
				{
					result=iCellNo1-iCellNo2;
				}
				else
				{
					result=i1.SubItems[col].Text.CompareTo(i2.SubItems[col].Text);
				}
			}
			else
			{
				result=i1.SubItems[col].Text.CompareTo(i2.SubItems[col].Text);
			}
			if (sortFlag)
			{
				return result;
			}
			else
			{
				return (result) * -1;
			}
		}

		/// <summary>
		/// Reads the first contiguous run of digits and converts it, so "1,024 KB" yields 1 because
		/// the comma ends the run, and "abc" yields -1.
		/// </summary>
		private int StringToInt(string str)
		{
			char[]iArray ={'0','1','2','3','4','5','6','7','8','9'};
			int i;
			int iPos1,iPos2;
			iPos1=str.IndexOfAny(iArray);

			if(iPos1 != -1)
			{
				i=iPos1;
				iPos2=1;
				for(int j=iPos1+1;j<= str.Length-1;j++)
				{
					iPos1=str.Substring(j,1).IndexOfAny(iArray);
					if(iPos1 == -1) break;
					iPos2=iPos2+1;
				}
				return(System.Convert.ToInt32(str.Substring(i,iPos2)));
			}
			else
			{
				return -1;
			}
		}

	}
}
