/*
 * Static helpers shared across the forms: Shift_JIS byte counting and byte-based substrings, input
 * checks, age and nth-weekday date arithmetic, decimal-place rounding, bringing another running
 * instance to the front, tournament bracket tables and shared field colors. The bracket helpers
 * form a chain: YamaSet splits a player count into group sizes per level, GetSeedTable reads that
 * table to place seeds, and setUnchSeedIndex inverts the seed table.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Utility
{

	/// <summary>
	/// 各クラスを跨って使用する特殊な関数群
	/// </summary>
	public class CommFunc
	{

		#region Win32API
		private const int SW_NORMAL = 1;
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		#endregion

		#region 文字数カウント関係

		public static int GetByteLength( string strText )
		{
			try
			{
				Encoding sjis = Encoding.GetEncoding( "Shift_Jis" );
				return sjis.GetByteCount(strText);
			}
			catch( Exception e )
			{
				throw e;
			}
		}

		public static string GetByteSubstring( string strText, int index, int length )
		{
			try
			{

				if ( strText == string.Empty || length == 0 )
				{
					return string.Empty;
				}

				// textLength is the number of bytes from index to the end, and length is clamped
				// to it.
				int textLength = Encoding.GetEncoding("Shift_JIS").GetByteCount(strText) - index;
				if( length > textLength )
				{
					length = textLength;
				}

				Encoding enc = Encoding.GetEncoding("Shift-JIS");
				byte[] Str = enc.GetBytes(strText);
				string checkChr;

				// When bytes index−1 and index decode to one character, the start falls inside a
				// double-byte character, so it moves forward one byte and the length shrinks to
				// keep the same end.
				if( index > 0 )
				{
					checkChr = enc.GetString( Str, index - 1, 2 );
					if( checkChr.Length == 1 )
					{
						index = index + 1;
						length = length - 1;
					}
				}

				// This check runs only when bytes remain after the cut, because it reads one byte
				// past it. Example: "aあb" is 4 bytes, index 0, length 2; bytes 1 and 2 decode to
				// あ, so length becomes 1 and the result is "a".
				if( length < textLength )
				{
					checkChr = enc.GetString( Str, index + length - 1, 2 );
					if( checkChr.Length == 1 )
					{
						length = length -1;
					}
				}

				return enc.GetString( Str, index,length );

			}
			catch( Exception e )
			{
				throw e;
			}
		}

		#endregion

		#region 入力制限関係

		/// <summary>
		/// CheckUseErrorChar returns false as soon as the text contains any of these characters;
		/// CustMessage message 202 names the same two.
		/// </summary>
		private static string[] strErrorChar = new string[]{"%", "'"};
		public static bool CheckUseErrorChar( string strText )
		{
			try
			{
				foreach(string errChr in strErrorChar)
				{
					if(strText.IndexOf(errChr) >= 0)
					{
						return false;
					}
				}
				return true;
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		public static bool IsReadOnly( object Control)
		{
			try
			{
				// Only the immediate base type is compared, so a TextBox (base TextBoxBase) or a
				// direct subclass of TextBox qualifies. Deeper subclasses, other controls and any
				// exception give false.
				switch( Control.GetType().BaseType.Name)
				{
					case "TextBoxBase":
					case "TextBox":
						TextBoxBase text = (TextBoxBase)Control;
						return text.ReadOnly;
					default:

						return false;
				}
			}
			catch
			{
				return false;
			}
		}
		public static bool IsNumber(string strText)
		{
			try
			{
				double result;
				return double.TryParse(strText, out result);
			}
			catch
			{
				return false;
			}
		}
		public static bool IsDate(string strText )
		{
			try
			{
				DateTime result;
				return DateTime.TryParse(strText, out result);
			}
			catch
			{
				return false;
			}
		}
		public static bool IsTime(string strText)
		{
			try
			{
				DateTime result;
				// A fixed date is prefixed so that time-only text such as "13:45" parses as a full
				// date and time.
				return DateTime.TryParse("2007/01/01 " + strText, out result);
			}
			catch
			{
				return false;
			}
		}

		#endregion

		#region 日付関係

		public static int GetAge( DateTime dtBirthDay )
		{
			try
			{
				return GetAge(dtBirthDay, DateTime.Now );
			}
			catch
			{
				return 0;
			}
		}
		public static int GetAge( DateTime dtBirthDay, DateTime dtBaseDay )
		{
			try
			{
				int Age = dtBaseDay.Year - dtBirthDay.Year;
				// Zero-padded "MMdd" strings compare in calendar order, so a base day before the
				// birthday drops the year difference by one. Example: birth 0510, base 0509, years
				// 20 apart gives 19; a base date before the birth date gives 0, not a negative
				// age.
				if( dtBaseDay.ToString("MMdd").CompareTo( dtBirthDay.ToString("MMdd") ) < 0 )
				{
					if( --Age < 0 )
					{
						Age = 0;
					}
				}
				return Age;
			}
			catch
			{
				return 0;
			}
		}
		public static int GetWeekDay( DateTime TargetDate, DayOfWeek day, int week)
		{
			try
			{
				int month_day1 = (int)DateTime.Parse(TargetDate.ToString("yyyy/MM/01")).DayOfWeek;

				// month_day1 is the weekday of the 1st (Sunday = 0), and this reduces to (day −
				// month_day1 + 7) % 7 + 1, the date of the first matching weekday. Example: the
				// 1st is a Wednesday (3), Monday (1), week 2: (1 + 8 − 4) % 7 + 1 = 6, plus 7
				// gives 13.
				int value = ((int)day + 8 - ( month_day1+1 ) )% 7 + 1;

				value += (week - 1) * 7;

				// −1 means the occurrence is not in that month, such as a fifth Monday, or week is
				// below 1.
				if( value < 1 || value > DateTime.DaysInMonth(TargetDate.Year, TargetDate.Month))
				{
					return -1;
				}
				else
				{
					return value;
				}
			}
			catch
			{
				return -1;
			}
		}
		#endregion

		#region 数値計算関連関係

		/// <summary>
		/// All three rounding helpers scale by 10^iDigits in decimal, so 1.15 times 100 is exactly
		/// 115 instead of 114.99…. ToRoundDown truncates toward zero, ToRoundUp rounds away from
		/// zero and ToRound rounds halves away from zero; ToRound(1.15, 1) = floor(11.5 + 0.5) / 10
		/// = 1.2. Values outside the decimal range throw OverflowException.
		/// </summary>
		public static double ToRoundDown( double dValue, int iDigits )
		{
			double dCoef = System.Math.Pow(10, iDigits);

			if ( dValue > 0 )
			{
				return System.Math.Floor((double)((decimal)dValue * (decimal)dCoef)) / dCoef;
			}
			else
			{
				return System.Math.Ceiling((double)((decimal)dValue * (decimal)dCoef)) / dCoef;
			}
		}
		public static double ToRoundUp( double dValue, int iDigits )
		{
			double dCoef = System.Math.Pow(10, iDigits);

			if (dValue > 0)
			{
				return System.Math.Ceiling((double)((decimal)dValue * (decimal)dCoef)) / dCoef;
			}
			else
			{
				return System.Math.Floor((double)((decimal)dValue * (decimal)dCoef)) / dCoef;
			}
		}
		public static double ToRound( double dValue, int iDigits )
		{
			double dCoef = System.Math.Pow(10, iDigits);

			if (dValue > 0)
			{
				return System.Math.Floor((double)((decimal)dValue * (decimal)dCoef) + 0.5) / dCoef;
			}
			else
			{
				return System.Math.Ceiling((double)((decimal)dValue * (decimal)dCoef) - 0.5) / dCoef;
			}
		}

		#endregion

		#region Process関係
		/// <summary>
		/// Returns true after restoring and foregrounding the main window of the first other
		/// process with this process's name; returns false when there is none or a call throws.
		/// </summary>
		public static bool ShowPrevProcess()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				Process[] processes = Process.GetProcessesByName( currentProcess.ProcessName );
				int id = currentProcess.Id;
				foreach(Process process in processes)
				{
					if( process.Id != id )
					{
						ShowWindow(process.MainWindowHandle, SW_NORMAL);
						SetForegroundWindow(process.MainWindowHandle);

						return true;

					}
				}
				return false;
			}
			catch
			{
				return false;
			}
		}
		#endregion

		#region その他

		/// <summary>
		/// トーナメントの山割設定
		/// </summary>
		/// <param name="Cnt">試合者数</param>
		/// <returns>山配列</returns>
		public static int[,] YamaSet( int Cnt )
		{
			// Row 0 column 0 holds the level count. Each later row holds its group count in column
			// 0 and the group sizes in columns 1 onward, starting from one group of Cnt.
			try
			{
				int YamaHeight   = 0;	// 山の世代数
				int YamaMaxCnt	= 0;	// 山の個数

				// 山のサイズを決める
				int iCnt = Cnt;

				if ( Cnt > 1 )
				{
					// The height is the number of round-up halvings needed to reach one: 5 → 3 → 2
					// → 1 gives 3, so YamaMaxCnt = 4 columns for the last row.
					while ( iCnt > 1)
					{
						iCnt = (iCnt+1) / 2;
						YamaHeight += 1;
					}
					YamaMaxCnt  = 1 << (YamaHeight-1);
				}
				else
				{
					YamaMaxCnt = 1;
					YamaHeight = 1;
				}

				int[,] iYama = new int[YamaHeight+1, YamaMaxCnt+1];

				// For fewer than one player, the table is returned still all zero, which
				// GetSeedTable turns into an empty array.
				if ( Cnt < 1 )
				{
					return iYama;
				}

				int IdxYamaCnt;

				iYama[0,0] = YamaHeight;
				iYama[1,1] = Cnt;
				iYama[1,0] = 1;
			
				for ( int i=1; i<iYama[0,0]; i++ )		// 山
				{
					int k = 0;
					for ( int j=1; j<=iYama[i,0]; j++ )	// 山の個数
					{
						iCnt = iYama[i,j];	// 山の試合者数を取得

						// A size of 4n+1 gives IdxYamaCnt the larger half; other sizes give it the
						// smaller half or an equal half. Odd-numbered groups put IdxYamaCnt first
						// and even ones mirror it. With 5 players, row 1 is 5, row 2 is 3, 2 and
						// row 3 is 1, 2, 1, 1.
						if ( iCnt % 4 == 1 )
						{
							IdxYamaCnt = ( iCnt + 1 ) / 2;
						}
						else
						{
							IdxYamaCnt = iCnt / 2;
						}

						if ( j % 2 == 1 )
						{
							iYama[i+1,k+1] = IdxYamaCnt;
							iYama[i+1,k+2] = iCnt - IdxYamaCnt;
						}
						else
						{
							iYama[i+1,k+1] = iCnt - IdxYamaCnt;
							iYama[i+1,k+2] = IdxYamaCnt;
						}
						k = k+2;
						iYama[i+1,0] = k;
					}
				}
				return iYama;
			}
			catch( System.Exception e )
			{
				throw e;
			}
		}
		/// <summary>
		/// 山コードからシードインデックスを取得する
		/// </summary>
		/// <param name="Yama">山割</param>
		/// <returns>シードインデックス</returns>
		public static int[] GetSeedTable( int[,] Yama )
		{
			// The result has one entry per player (Yama[1, 1]), with position 1 first. Each level
			// walks the placed entries from last to first. An odd entry appends the first
			// cumulative group boundary past its value, and an even entry appends one past the
			// last boundary below it. Filling stops once the count reaches the number of players.
			// The 5-player table gives 1, 5, 4, 3, 2.
			try
			{
				int YamaCnt		= 0;	// 山の個数
				int YamaMaxCnt	= 0;	// 山の最大個数
				int idx			= 0;

				YamaCnt   = 1;			// 山の個数初期値
				YamaMaxCnt = Yama[1, 1];	// 山の最大個数初期値
				int[] iSeedIdx = new int[YamaMaxCnt];

				if ( YamaMaxCnt == 0 )
				{
					return iSeedIdx;
				}

				// 初回山を格納
				iSeedIdx[YamaCnt - 1] = 1;

				// 山のグループ作成開始
				for ( int i=1; i<=Yama[0, 0]; i++ )
				{
					// 前回山格納一覧を逆流検索
					for ( int j=YamaCnt; j>0; j-- )
					{

						idx = 0; // トータルカウント初期化

						// 奇数/偶数での格納位置シフト（前左 or 前右位置に格納）
						if ( j % 2 == 1 ) // 奇数
						{
							// 山データから個数を取得し、トータルカウントに加算していく
							for ( int k=1; k<=Yama[i, 0]; k++ )
							{
								idx += Yama[i, k];

								// 前回位置の値 < トータルカウントの場合
								if ( idx > iSeedIdx[j-1] )
								{
									YamaCnt += 1;
									iSeedIdx[YamaCnt-1] = idx;
									break;
								}

							} // for k=1 to yama.length

						}
						else // 偶数
						{
							YamaCnt += 1;

							for ( int k=1; k<=Yama[i, 0]; k++ )
							{
								idx += Yama[i, k];

								// 前回位置の値 <= トータルカウントの場合
								if (idx >= iSeedIdx[j-1])
								{
									break;
								}

								iSeedIdx[YamaCnt-1] = idx + 1;

							} // for k=1 to yama.length

						} // endif

						// 前回位置のカウントを超えていた上でループを抜ける
						if ( YamaCnt >= YamaMaxCnt )
						{
							break;
						}

					} // for j=yama_cnt to 1 step -1

				} // for i=1 to yama.length

				return iSeedIdx;
			}
			catch( System.Exception e )
			{
				throw e;
			}
		}
		/// <summary>
		/// 未使用シード取得
		/// </summary>
		/// <param name="SeedIdx">シードインデックス</param>
		/// <returns>未使用シードインデックス</returns>
		public static int[] setUnchSeedIndex( int[] SeedIdx )
		{
			try
			{
				// Inverts the table: the value p at index i puts i + 1 at index p − 1, so 2, 3, 1
				// becomes 3, 1, 2. Every value must be between 1 and the length, or the indexing
				// throws and the exception is rethrown.
				int SeedCnt = SeedIdx.GetLength(0);
				int[] IidxSeedIdx = new int[SeedCnt];
				for ( int i=0; i<SeedCnt; i++)
				{
					IidxSeedIdx[SeedIdx[i]-1] = i+1;
				}
				return IidxSeedIdx;
			}
			catch( System.Exception e)
			{
				throw e;
			}
		}

		#endregion

		#region 共通色

		/// <summary>
		/// Label and input-control colors for read-only, required and normal fields; each get
		/// builds a new Color value.
		/// </summary>
		public static Color ReadOnlyLabelColor { get { return Color.FromArgb(192,255,192); } }
		public static Color ReadOnlyInCtrlColor { get { return Color.White; } }

		public static Color MustLabelColor { get { return Color.FromArgb(192, 192, 255); } }
		public static Color MustInCtrlColor { get { return Color.FromArgb(255, 255, 192); } }

		public static Color NormalLabelColor { get { return Color.FromArgb(255, 255, 192); } }
		public static Color NormalInCtrlColor { get { return Color.White; } }

		#endregion
	}
}
