/*
 * Builds the default sample data used for the display widgets. stringList holds 255 label/value
 * pairs, of which the first 13 are filled with sample text. stringFontFamily lists installed fonts
 * that have a Regular style, and the index of Arial in that list is stored into the widget tables.
 * widget_date holds seven byte tables in which each row is one widget record: column 0 holds the
 * table number and column 1 the row index. Dispose drops the tables and empties the lists.
 */
using System;
using System.Collections;
using System.Drawing.Text;

namespace UsbPCDisplay
{
	public class dateType : IDisposable
	{
		/// <summary>
		/// Seven tables, with 127, 101, 101, 101, 101, 255 and 1 rows and 27, 35, 31, 29, 29, 31
		/// and 60 columns.
		/// </summary>
		public byte[][,] widget_date = new byte[7][,]; //控件数据数组（串口数据）
		/// <summary>
		/// Pair n is stored as label at 2n and value at 2n+1.
		/// </summary>
		public ArrayList stringList = new ArrayList();
		public ArrayList stringFontFamily = new ArrayList(); //用于存放计算机内所有字体的名称
		/// <summary>
		/// Stays 0 when Arial is not installed, so the first listed font is used instead.
		/// </summary>
		private Int32 Arial_Index = 0;
		/// <summary>
		/// All 60 entries start as "69", and the constructor then overwrites 0 to 58, so entry 59
		/// keeps "69".
		/// </summary>
		public string[] textStringDate = new string[60];
		
		
		public dateType()
		{
			int slot = 0;
			// Filling all 510 placeholders first keeps the indexed assignments below in range,
			// since an ArrayList indexer cannot grow the list.
			for (slot = 0; slot < 510; slot++)
			{
				stringList.Add("空");
			}
			for (slot = 0; slot < textStringDate.Length; slot++)
			{
				textStringDate[slot]="69";
			}
			// Pair 12, for example, sits at 24 and 25.
			stringList[0 * 2] = "天气";
			stringList[1 + 0 * 2] = "多云 东南风1-2 20/45°";
			stringList[1 * 2] = "日期";
			stringList[1 + 1 * 2] = "2050/01/29";
			stringList[2 * 2] = "时间";
			stringList[1 + 2 * 2] = "18:30";
			stringList[3 * 2] = "星期";
			stringList[1 + 3 * 2] = "Wednesday";
			stringList[4 * 2] = "城市";
			stringList[1 + 4 * 2] = "北京";
			stringList[5 * 2] = "电脑型号";
			stringList[1 + 5 * 2] = "COMPUTERNAMEDESKTOP";
			stringList[6 * 2] = "CPU型号";
			stringList[1 + 6 * 2] = "INTER A9 1240@98988";
			stringList[7 * 2] = "内存型号";
			stringList[1 + 7 * 2] = "KKNG 32G 6000MHz32G";
			stringList[8 * 2] = "硬盘型号";
			stringList[1 + 8 * 2] = "ST20000DM008-8DM968";
			stringList[9 * 2] = "GPU型号";
			stringList[1 + 9 * 2] = "NVVDDA OR ATA 99999";
			stringList[10 * 2] = "主板型号";
			stringList[1 + 10 * 2] = "AUSU ET8009 ZS99999";
			stringList[11 * 2] = "系统名称";
			stringList[1 + 11 * 2] = "WINDOWS 11 ULTIMATE";
			stringList[12 * 2] = "时间秒";
			stringList[1 + 12 * 2] = "18:30:15";


			//寻找计算机内安装的字体名称
			InstalledFontCollection installfonts = new InstalledFontCollection();
			foreach (System.Drawing.FontFamily font in installfonts.Families)
			{
				// Order follows the installed font collection, so Arial_Index depends on the fonts
				// present.
				if (font.IsStyleAvailable(System.Drawing.FontStyle.Regular))
				{
					this.stringFontFamily.Add(font.Name);
				}
			}
			//寻找Arial字体名称对应的下标
			if (this.stringFontFamily.Contains("Arial"))
			{
				// IndexOf needs an exact name match.
				this.Arial_Index = this.stringFontFamily.IndexOf("Arial");
			}

			//字符型
			int index = 0;
			// Font index is split big-endian into columns 15 and 16, so index 300 becomes 1 and
			// 44.
			widget_date[0] = new byte[127, 27];
			for (index = 0; index < 127; index++)
			{
				widget_date[0][index, 0] = 0;
				widget_date[0][index, 1] = (byte)index;
				for (int i = 2; i < 27; i++)
				{
					widget_date[0][index, i] = 0;
				}
				widget_date[0][index, 13] = 10;
				widget_date[0][index, 7] = 255;
				widget_date[0][index, 8] = 255;
				widget_date[0][index, 11] = 100;
				widget_date[0][index, 15] = (byte)((Arial_Index >> 8) & 0XFF);
				widget_date[0][index, 16] = (byte)(Arial_Index & 0XFF);
			}

			//字符型跑马灯
			widget_date[1] = new byte[101, 35];
			for (index = 0; index < 101; index++)
			{
				widget_date[1][index, 0] = 1;
				widget_date[1][index, 1] = (byte)index;
				for (int i = 2; i < 35; i++)
				{
					widget_date[1][index, i] = 0;
				}
				widget_date[1][index, 11] = 255;
				widget_date[1][index, 15] = 255;
				widget_date[1][index, 13] = 255;
				widget_date[1][index, 18] = 255;
				widget_date[1][index, 21] = 255;
			}

			//字符型跑马灯2
			widget_date[2] = new byte[101, 31];
			for (index = 0; index < 101; index++)
			{
				widget_date[2][index, 0] = 2;
				widget_date[2][index, 1] = (byte)index;
				for (int i = 2; i < 31; i++)
				{
					widget_date[2][index, i] = 0;
				}
				widget_date[2][index, 11] = 255;
				widget_date[2][index, 15] = 255;
				widget_date[2][index, 13] = 255;
				widget_date[2][index, 18] = 255;
			}

			//字符型跑马灯3
			widget_date[3] = new byte[101, 29];
			for (index = 0; index < 101; index++)
			{
				widget_date[3][index, 0] = 3;
				widget_date[3][index, 1] = (byte)index;
				for (int i = 2; i < 29; i++)
				{
					widget_date[3][index, i] = 0;
				}
				widget_date[3][index, 11] = 255;
				widget_date[3][index, 15] = 255;
				widget_date[3][index, 13] = 255;
				widget_date[3][index, 18] = 255;
			}


			//字符型跑马灯4
			widget_date[4] = new byte[101, 29];
			for (index = 0; index < 101; index++)
			{
				widget_date[4][index, 0] = 4;
				widget_date[4][index, 1] = (byte)index;
				for (int i = 2; i < 29; i++)
				{
					widget_date[4][index, i] = 0;
				}
				widget_date[4][index, 11] = 255;
				widget_date[4][index, 15] = 255;
				widget_date[4][index, 13] = 255;
				widget_date[4][index, 18] = 255;
			}

			//波形图型
			widget_date[5] = new byte[255, 31];
			for (index = 0; index < 255; index++)
			{
				widget_date[5][index, 0] = 5;
				widget_date[5][index, 1] = (byte)index;
				for (int i = 2; i < 31; i++)
				{
					widget_date[5][index, i] = 0;
				}
				widget_date[5][index, 13] = 10;
				widget_date[5][index, 11] = 100;
				widget_date[5][index, 7] = 255;
				widget_date[5][index, 8] = 255;
				widget_date[5][index, 15] = (byte)((Arial_Index >> 8) & 0XFF);
				widget_date[5][index, 16] = (byte)(Arial_Index & 0XFF);
				// Columns 17-18 and 19-20 hold 2*index and 2*index+1 as big-endian 16-bit values.
				// Row 254 gives 508 (1, 252) and 509 (1, 253).
				widget_date[5][index, 17] = (byte)((2 * index) >> 8);
				widget_date[5][index, 18] = (byte)(2 * index);
				widget_date[5][index, 19] = (byte)((2 * index + 1) >> 8);
				widget_date[5][index, 20] = (byte)(2 * index + 1);
			}
			//时间型
			widget_date[6] = new byte[1, 60];
			for (index = 1; index < 60; index++)
			{
				widget_date[6][0, index] = 0;
			}
			widget_date[6][0, 0] = 6;
			widget_date[6][0, 3] = 100;
			
			
		textStringDate[0] = "3.6";
		textStringDate[1] = "9.8";
		textStringDate[2] = "56";
		textStringDate[3] = "68.9";
		textStringDate[4] = "30.7";
		textStringDate[5] = "8979";
		textStringDate[6] = "89899";
		textStringDate[7] = "89899";
		textStringDate[8] = "58.9";
		textStringDate[9] = "4.3";
		textStringDate[10] = "10.8";
		textStringDate[11] = "69";
		textStringDate[12] = "2986";
		textStringDate[13] = "6982";
		textStringDate[14] = "42";
		textStringDate[15] = "8698";
		textStringDate[16] = "8698";
		textStringDate[17] = "9899";
		textStringDate[18] = "16.8";
		textStringDate[19] = "98.4";
		textStringDate[20] = "60";
		textStringDate[21] = "29";
		textStringDate[22] = "32.4";
		textStringDate[23] = "3.2";
		textStringDate[24] = "3.9";
		textStringDate[25] = "4.2";
		textStringDate[26] = "2.1";
		textStringDate[27] = "2.6";
		textStringDate[28] = "3.4";
		textStringDate[29] = "2.9";
		textStringDate[30] = "1.8";
		textStringDate[31] = "9.9";
		textStringDate[32] = "9.9";
		textStringDate[33] = "9.9";
		textStringDate[34] = "9.9";
		textStringDate[35] = "9.9";
		textStringDate[36] = "9.9";
		textStringDate[37] = "9.9";
		textStringDate[38] = "9.9";
		textStringDate[39] = "64.3";
		textStringDate[40] = "35.2";
		textStringDate[41] = "14.9";
		textStringDate[42] = "78.1";
		textStringDate[43] = "52.8";
		textStringDate[44] = "62.9";
		textStringDate[45] = "73.2";
		textStringDate[46] = "44.8";
		textStringDate[47] = "49.2";
		textStringDate[48] = "240";
		textStringDate[49] = "202.4";
		textStringDate[50] = "30.5";
		textStringDate[51] = "260";
		textStringDate[52] = "220.4";
		textStringDate[53] = "54.4";
		textStringDate[54] = "432";
		textStringDate[55] = "302.7";
		textStringDate[56] = "50.9";
		textStringDate[57] = "439";
		textStringDate[58] = "298.9";
			
		}
		public void Dispose()
		{
			// After this, widget_date is null and any later access to it throws
			// NullReferenceException. textStringDate is left untouched.
			widget_date = null;
			stringList.Clear();
			stringFontFamily.Clear();
		}
	}

}
