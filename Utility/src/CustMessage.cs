/*
 * Builds and shows Japanese message boxes, chosen by numeric id, for one owner window and title.
 * CreateMessage sets the text, buttons, icon and default-button fields by id range: 0–99
 * information with OK, 100–199 questions with OK/Cancel and Cancel as default, 200–299 errors with
 * a Stop icon, 300–399 warnings. The numbered ShowMessage overloads call CreateMessage and show
 * those fields, optionally prefixing the text or replacing a token. The parameterless overload
 * shows whatever the fields hold, so CreateMessage or the property setters must run before it.
 */
using System;
using System.Windows.Forms;

namespace Utility
{
	public class CustMessage
	{
		private IWin32Window piwwOwner;
	
		private string pstrTitle;
		private string pstrMessText;
		private MessageBoxButtons pmbbButton;
		private MessageBoxIcon pmbiIcon;
		private MessageBoxDefaultButton pmbdbButton;

		//基本
		public CustMessage( IWin32Window owner, string title )
		{
			try
			{
				piwwOwner = owner;
				pstrTitle = title;
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		//メッセージプロパティに値を設定
		public void CreateMessage( int iMessId )
		{
			// An id inside a range with no matching case gets the "no matching message" text and
			// an Exclamation icon. An id outside every range changes nothing, leaving the previous
			// call's values, or null text and default enum values on a new instance.
			try
			{
				//情報
				if( iMessId >= 00 && iMessId <= 99)
				{
					//共通設定
					pmbbButton	= MessageBoxButtons.OK;
					pmbiIcon		= MessageBoxIcon.Information;
					pmbdbButton	= MessageBoxDefaultButton.Button1;

					switch( iMessId )
					{
						case 1:
							pstrMessText	= "登録が完了しました。";
							break;
						case 2:
							pstrMessText	= "正常に終了しました。";
							break;

						case 11:
							pstrMessText = "登録をキャンセルしました。";
							break;
						// The "@1" token in ids 52, 203 and 222 can be replaced through the
						// three-argument ShowMessage.
						case 52:
							pstrMessText = "@1を取り消しました。";
							break;

						default:
							pstrMessText	= "該当するメッセージがありません。";
							//共通設定
							pmbiIcon		= MessageBoxIcon.Exclamation;
							break;
					}
				}
				//質問
				if( iMessId >= 100 && iMessId <= 199 )
				{
					//共通設定
					pmbbButton	= MessageBoxButtons.OKCancel;
					pmbiIcon		= MessageBoxIcon.Question;
					// Button2 makes Cancel the default, so pressing Enter does not confirm; ids
					// 102, 105, 112, 113, 114, 117 and 118 switch the default back to Button1.
					pmbdbButton	= MessageBoxDefaultButton.Button2;

					switch( iMessId )
					{					
						case 101:
							pstrMessText	= "登録します。よろしいですか？";
							break;
						case 102:
							pstrMessText	= "システムを終了します。\nよろしいですか？";
							pmbdbButton		= MessageBoxDefaultButton.Button1;
							break;
						case 103:
							pstrMessText = "削除します。よろしいですか？";
							break;
						case 104:
							pstrMessText = "変更内容を破棄して初期化します。\nよろしいですか？";
							break;
						case 105:
							// Texts that begin mid-sentence, such as 105, 112, 116, 200 and 201,
							// read as a sentence once the two-argument ShowMessage prefixes a
							// subject.
							pstrMessText = "を終了します。\nよろしいですか？";
							pmbdbButton = MessageBoxDefaultButton.Button1;
							break;
						case 106:
							pstrMessText = "次回もこの表示順で表示しますか？";
							break;
						case 107:
							pstrMessText = "選手出場試合の変更を破棄して、別の所属を表示します\nよろしいですか？";
							break;
						case 112:
							pstrMessText = "を印刷します。\nよろしいですか？";
							pmbdbButton	= MessageBoxDefaultButton.Button1;
							break;
						case 113:
							pstrMessText = "出力します。\nよろしいですか？";
							pmbdbButton	= MessageBoxDefaultButton.Button1;
							break;
						case 114:
							pstrMessText	= "並び替えをします。\nよろしいですか？";
							pmbdbButton		= MessageBoxDefaultButton.Button1;
							break;
						case 116:
							pstrMessText	= "を終了します。\nよろしいですか？\n編集中の内容はすべて破棄されます。";
							break;
						case 117:
							pstrMessText	= "並び順を登録して終了します。\nよろしいですか？\n";
							// This is the only id here that uses three buttons, so the caller
							// receives Yes, No or Cancel instead of OK or Cancel.
							pmbbButton		= MessageBoxButtons.YesNoCancel;
							pmbdbButton	= MessageBoxDefaultButton.Button1;
							break;
						case 118:
							pstrMessText	= "並び順に変更がありました。登録しますか？";
							pmbdbButton		= MessageBoxDefaultButton.Button1;
							break;
						default:
							pstrMessText	= "該当するメッセージがありません。";
							//共通設定
							pmbbButton		= MessageBoxButtons.OK;
							pmbiIcon		= MessageBoxIcon.Exclamation;
							break;
					}
				}
				//エラー
				if( iMessId >= 200 && iMessId <= 299 )
				{
					//共通設定
					pmbbButton	= MessageBoxButtons.OK;
					pmbiIcon		= MessageBoxIcon.Stop;
					pmbdbButton	= MessageBoxDefaultButton.Button1;

					switch( iMessId )
					{					
						case 200:
							pstrMessText = "を入力して下さい。";
							break;
						case 201:
							pstrMessText	= "が長すぎます。";
							break;
						case 202:
							pstrMessText	= "%、'は使用できません。";
							break;
						case 203:
							pstrMessText	= "【@1】は既に存在しています。";
							break;
						case 204:
							pstrMessText	= "他の端末にて更新されました。継続しますか？";
							// This is the one error that asks a question: OK/Cancel with Cancel as
							// the default.
							pmbbButton		= MessageBoxButtons.OKCancel;
							pmbdbButton		= MessageBoxDefaultButton.Button2;
							break;
						case 205:
							pstrMessText	= "ユーザーIDまたはパスワードに誤りがあります。";
							break;
						case 206:
							pstrMessText	= "パスワードが一致しません。";
							break;
						case 207:
							pstrMessText	= "データが存在しません。";
							break;
						case 208:
							pstrMessText	= "数値を入力して下さい。";
							break;
						case 209:
							pstrMessText	= "日付を入力して下さい。";
							break;
						case 210:
							pstrMessText	= "設定されている親会員の情報が読み込めませんでした。";
							break;
						case 211:
							pstrMessText	= "曜日を選択して下さい。";
							break;
						case 212:
							pstrMessText	= "開催週を選択して下さい。";
							break;
						case 213:
							pstrMessText	= "日付の形式が正しくありません。";
							break;
						case 214:
							pstrMessText	= "時刻の形式が正しくありません。";
							break;
						case 215:
							pstrMessText	= "日程で開催日・開始/終了時間が入力されていない行があります。";
							break;
						case 216:
							pstrMessText	= "シードされている選手を選択してください。";
							break;
						case 217:
							pstrMessText	= "既にシード選手です。";
							break;
						case 218:
							pstrMessText	= "出力する試合を選択してください。";
							break;
						case 219:
							pstrMessText	= "出力する所属を選択してください。";
							break;
						case 220:
							pstrMessText	= "出力する項目を選択してください。";
							break;
						case 221:
							pstrMessText	= "サンプル版の有効期限が過ぎた為、Ｅｘｃｅｌに出力できません。";
							break;
						case 222:
							pstrMessText	= "６４頁を越えました。【@1】の選手数が多すぎます。\n選手数は最大2048人です。";
							break;
						default:
							pstrMessText	= "該当するメッセージがありません。";
							//共通設定
							pmbbButton = MessageBoxButtons.OK;
							pmbiIcon = MessageBoxIcon.Exclamation;
							break;
					}
				}
				//警告
				if( iMessId >= 300 && iMessId <= 399 )
				{
					//共通設定
					pmbbButton	= MessageBoxButtons.OK;
					pmbiIcon		= MessageBoxIcon.Exclamation;
					pmbdbButton	= MessageBoxDefaultButton.Button1;

					switch( iMessId )
					{					
						case 300:
							pstrMessText = "登録して下さい。";
							break;

						default:
							pstrMessText	= "該当するメッセージがありません。";
							//共通設定
							pmbbButton = MessageBoxButtons.OK;
							pmbiIcon = MessageBoxIcon.Exclamation;
							break;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}

		}

		//メッセージ表示
		public DialogResult ShowMessage()
		{
			try
			{
				// Shows the fields as they stand, without calling CreateMessage; the DialogResult
				// reports the button pressed.
				return MessageBox.Show( piwwOwner, pstrMessText, pstrTitle, pmbbButton, pmbiIcon, pmbdbButton );
			}
			catch(Exception e)
			{
				throw e;
			}
		}

		public DialogResult ShowMessage( int iMessId )
		{
			try
			{
				CreateMessage( iMessId );

				return MessageBox.Show( piwwOwner, pstrMessText, pstrTitle, pmbbButton, pmbiIcon, pmbdbButton );
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		public DialogResult ShowMessage( int iMessId, string strAddMess )
		{
			try
			{
				CreateMessage( iMessId );
				// The caller's text goes in front of the created message, such as an item name
				// before message 200.
				pstrMessText = strAddMess + pstrMessText;

				return MessageBox.Show( piwwOwner, pstrMessText, pstrTitle, pmbbButton, pmbiIcon, pmbdbButton );
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		// @1を置き換える
		public DialogResult ShowMessage( int iMessId, string strReplace, string strMess )
		{
			try
			{
				CreateMessage( iMessId );
				// Every occurrence of strReplace is replaced, such as "@1" with a record name in
				// message 203.
				pstrMessText = pstrMessText.Replace(strReplace,strMess);

				return MessageBox.Show( piwwOwner, pstrMessText, pstrTitle, pmbbButton, pmbiIcon, pmbdbButton );
			}
			catch(Exception e)
			{
				throw e;
			}
		}
		//プロパティ

		//CAPTION
		public string Title
		{
			get{ return pstrTitle; }
			set{ pstrTitle = value; }
		}

		//メッセージ
		public string Text
		{
			// Setting Text after CreateMessage and then calling the parameterless ShowMessage
			// shows custom text with that id's buttons and icon; a later CreateMessage overwrites
			// it.
			get{ return pstrMessText; }
			set{ pstrMessText = value; }
		}

		//ボタン
		public MessageBoxButtons Button
		{
			get{ return pmbbButton; }
			set{ pmbbButton = value; }
		}

		//アイコン
		public MessageBoxIcon Icon
		{
			get{ return pmbiIcon; }
			set{ pmbiIcon = value; }
		}

		//デフォルトボタン
		public MessageBoxDefaultButton DefButton
		{
			get{ return pmbdbButton; }
			set{ pmbdbButton = value; }
		}
	}
}
