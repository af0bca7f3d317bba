/*
 * Checks that a new dateType fills seven widget tables of fixed row and column counts, tags each
 * row with its kind and row index, and carries the sample strings. It also checks that Dispose
 * releases the tables and the list.
 */
using System;
using UsbPCDisplay;
using Xunit;

namespace UsbPCMonitor.Tests
{
	public class DateTypeTests
	{
		[Fact]
		public void DefaultsFillEveryKindAndTheSampleTexts()
		{
			dateType date = new dateType();
			int[] rows = { 127, 101, 101, 101, 101, 255, 1 };
			int[] columns = { 27, 35, 31, 29, 29, 31, 60 };
			for (int k = 0; k < 7; k++)
			{
				Assert.Equal(rows[k], date.widget_date[k].GetLength(0));
				Assert.Equal(columns[k], date.widget_date[k].GetLength(1));
				for (int r = 0; r < rows[k]; r++)
				{
					// Column 0 holds the kind for every row. Column 1 holds the row index only for
					// kinds 0 to 5, so kind 6, which has a single row, skips that check.
					Assert.Equal(k, date.widget_date[k][r, 0]);
					if (k < 6)
						Assert.Equal(r, date.widget_date[k][r, 1]);
				}
			}
			Assert.Equal(10, date.widget_date[0][126, 13]);
			Assert.Equal(255, date.widget_date[0][126, 7]);
			Assert.Equal(100, date.widget_date[6][0, 3]);

			// Arial's place among the regular fonts, big-endian in columns 15 and 16; 0 without Arial.
			int arial = Math.Max(0, date.stringFontFamily.IndexOf("Arial"));
			Assert.Equal(arial >> 8, date.widget_date[0][3, 15]);
			Assert.Equal(arial & 0xFF, date.widget_date[5][3, 16]);
			Assert.Equal(new byte[] { 1, 252, 1, 253 }, new[] { date.widget_date[5][254, 17], date.widget_date[5][254, 18], date.widget_date[5][254, 19], date.widget_date[5][254, 20] });

			Assert.Equal(510, date.stringList.Count);
			Assert.Equal("天气", date.stringList[0]);
			Assert.Equal("多云 东南风1-2 20/45°", date.stringList[1]);
			Assert.Equal("18:30:15", date.stringList[25]);
			Assert.Equal("空", date.stringList[26]);
			Assert.Equal("298.9", date.textStringDate[58]);
			Assert.Equal("69", date.textStringDate[59]);

			// After Dispose the tables are null and the string list is empty, so nothing may read
			// widget_date afterwards.
			date.Dispose();
			Assert.Null(date.widget_date);
			Assert.Empty(date.stringList);
		}
	}
}
