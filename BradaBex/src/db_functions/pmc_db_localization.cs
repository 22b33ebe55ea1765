/*
 * Loads user-interface text from a SQLite localization database and caches it for the current
 * language. setLanguage accepts an LCID only if the languages table has it and its culture name
 * matches the stored lang_id, then empties the cache; translate answers from the cache or queries
 * the translations table for that culture and caches hits and misses alike. translateControl walks
 * a control tree recursively, replacing the text of items whose names start with "gui_" and
 * attaching tooltips from matching "gui_tt_" entries. A one-slot semaphore keeps database reads
 * and cache clearing from overlapping; flushGUIIDs can preload all gui entries in one query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Globalization;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using GlacialComponents.Controls;

namespace BradaBex.db_functions
{
    public class pmc_db_localization:pmc_db_database
	{
		/// <summary>
		/// Tooltip message values: TTM_SETDELAYTIME is WM_USER + 3 (0x403), and TTDT_AUTOPOP
		/// selects how long a shown tip stays visible.
		/// </summary>
		private const int WM_USER = 0x400;
		private const int TTM_SETDELAYTIME = (WM_USER + 3);
		private const int TTDT_AUTOPOP = 2;

		[DllImport("user32.dll", EntryPoint = "SendMessageA", SetLastError = true)]
		static extern int SendMessageDelay(IntPtr hWnd, int message, int wParam, int lParam);

		/// <summary>
		/// Filled by getLanguages and kept until a later successful OpenDB sets it back to null so
		/// the list is read again.
		/// </summary>
		ArrayList m_alLanguages;
		
		/// <summary>
		/// Null means no language is active, so translate returns each caller's default and caches
		/// nothing.
		/// </summary>
		CultureInfo m_ciLocalizationSetting;

		/// <summary>
		/// Maps a dictionary id to its text for the active language, including defaults stored for
		/// ids that have no row.
		/// </summary>
		Hashtable m_htTranslations;

		Semaphore m_sTranslationLock;
		
	
		public pmc_db_localization( string i_szFileName = "localization.sqlite"):base(i_szFileName)
		{
			m_htTranslations = new Hashtable();
			m_ciLocalizationSetting = null;
			// Created with no free slot and a maximum of one, then released once so the first
			// WaitOne succeeds; a second Release without a wait would throw
			// SemaphoreFullException.
			m_sTranslationLock = new Semaphore(0, 1);
			m_sTranslationLock.Release();
		}

		/// <summary>
		/// Assigning here skips the lookup and the cache clearing that setLanguage performs.
		/// </summary>
		public CultureInfo LocalizationSettings
		{
			set
			{
				m_ciLocalizationSetting = value;
			}

		}

		public override bool OpenDB(bool i_bNew)
		{
			string szPath = @"\KOSTAL Solar Electric GmbH\PIKO Master Control\";
			// Prepends the shared application-data folder once; a later call finds it in place.
			string szFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + szPath +
				@"db\";
			if (!FileName.StartsWith(szFolder))
				FileName = FileName.Insert(0, szFolder);
			
			bool bRet = base.OpenDB(i_bNew);
			
			// A successful open may point at a different file, so the cached language list is
			// dropped.
			if(bRet == true)
				m_alLanguages = null;
			
			return bRet;
		}
		
		public override bool IsSane
		{
			get
			{
				if(base.IsSane == true && ( TableExists("languages") == true && TableExists("translations") == true ) )
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Returns true at once when the same LCID is already active. Otherwise the culture built
		/// from the LCID must match the row's lang_id exactly; for example, 1031 gives "de-DE", so
		/// the row needs lang_id "de-DE" or the language is rejected.
		/// </summary>
		public bool setLanguage( Int16 i_nLCID )
		{
			if(m_ciLocalizationSetting != null && m_ciLocalizationSetting.LCID == i_nLCID )
				return true;
				
			// The database is reopened only when it isn't sane; a failed open ends the call.
			if(IsSane == false && OpenDB(false) == false)
				return false;

			if( TableExists("languages") )
			{
				string szQuery = @"select * from 'languages' where lcid='" + i_nLCID.ToString() + "'";
				SQLiteDataReader sReader =  ExecQuery( szQuery );

				try
				{
					if( sReader != null )
					{
						if (sReader.Read() )
						{
							// An LCID that .NET doesn't know throws here, and only SQLiteException
							// is caught below.
							m_ciLocalizationSetting = new CultureInfo( i_nLCID );
							if( m_ciLocalizationSetting.Name == (string)sReader["lang_id"] )
							{
								// Cached texts belong to the previous language and must be
								// dropped, after any translation that is running.
								m_sTranslationLock.WaitOne();
								m_htTranslations.Clear();
								m_sTranslationLock.Release();
								sReader.Close();
								return true;
							}
							else
							{
								// On a mismatch no language is left active, so later translations
								// fall back to their defaults.
								m_ciLocalizationSetting = null;
								sReader.Close();
								return false;
							}

						}
						else
						{
							m_szException = "Language not supported";
							m_bIsException = true;
							sReader.Close();
							return false;	//language not supported	
						}
					}
					else
						return false;
				}
				catch (SQLiteException ex)
				{
					Exception = ex.Message;
					return false;
				}
			}
			else
				return false;
		}

		/// <summary>
		/// The cache is checked before the lock is taken. A missing row caches the default, so
		/// translate("gui_ok", "OK") followed by translate("gui_ok", "Okay") returns "OK" both
		/// times.
		/// </summary>
		public string translate( string i_szDictID, string i_szDefault )
		{
			string szRet = i_szDefault;

			if ( m_htTranslations.ContainsKey( i_szDictID ) )
			{
				return (string)m_htTranslations[i_szDictID];
			}

			if (m_ciLocalizationSetting != null)
			{

				m_sTranslationLock.WaitOne();

				// The lock has to be released on this early return, or every later caller of
				// WaitOne would block.
				if (IsSane == false && OpenDB(false) == false)
				{
					m_sTranslationLock.Release();
					return szRet;
				}

				if (TableExists("translations"))
				{
					try
					{
						// Single quotes in the id are doubled, so it's becomes 'it''s' inside the
						// SQL literal.
						string szQuery = @"select * from 'translations' where dict_ref='" + i_szDictID.Replace("'", "''") + @"'and lang_id='" + m_ciLocalizationSetting.Name + @"'";
						SQLiteDataReader sReader = ExecQuery(szQuery);

						if (sReader != null)
						{
							if (sReader.Read())
							{
								szRet = (string)sReader["value"];
								m_htTranslations[i_szDictID] = szRet;
							}
							else
							{
								szRet = i_szDefault;
								m_htTranslations[i_szDictID] = szRet;
							}

							sReader.Close();
						}
						else
						{
							szRet = i_szDefault;
							m_htTranslations[i_szDictID] = szRet;
						}
					}
					catch (SQLiteException ex)
					{
						// A failed query caches nothing and returns the default; the lock is still
						// released below.
						Exception = ex.Message;
					}
				}
				m_sTranslationLock.Release();
			}
			return szRet;
		}

		/// <summary>
		/// Reads the ToolTip's private "window" field to get its native handle and sends
		/// TTM_SETDELAYTIME with TTDT_AUTOPOP, so a shown tip stays i_nDelay milliseconds. If the
		/// handle hasn't been created yet, nothing is sent.
		/// </summary>
		public void SetTipDelay(ToolTip i_ttTip, int i_nDelay)
		{
			FieldInfo fiTooltip = i_ttTip.GetType().GetField("window", BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic);
			// Without that native window (Mono) the managed property sets the same delay.
			if (fiTooltip == null)
			{
				i_ttTip.AutoPopDelay = i_nDelay;
				return;
			}
			NativeWindow window = (NativeWindow) fiTooltip.GetValue(i_ttTip);
			if (window.Handle != IntPtr.Zero)
				SendMessageDelay(window.Handle, TTM_SETDELAYTIME, TTDT_AUTOPOP, i_nDelay);			
			
		}

		/// <summary>
		/// Builds the tooltip id from the control name: "gui_btnOk" becomes "gui_tt_btnOk", and
		/// "lblX" becomes "gui_tt_lblX". An empty result, which is also what a missing row caches,
		/// leaves the control without a tooltip.
		/// </summary>
		private void addToolTip( ToolTip i_ttGlobalToolTip, Control i_cControl, int i_nInitialWait )
		{
			string szControlName = i_cControl.Name;
			
			if( i_cControl.Name.StartsWith("gui_") )
			{
				szControlName = szControlName.Remove(0,4);
			}
			
			szControlName = szControlName.Insert( 0, "gui_tt_" ); 
			
			string szToolTipText = translate( szControlName,  "" );
			
			if( szToolTipText != "" )
			{

				i_ttGlobalToolTip.InitialDelay = i_nInitialWait;
				i_ttGlobalToolTip.SetToolTip( i_cControl, szToolTipText );
				SetTipDelay( i_ttGlobalToolTip, 32000 );
			}
		}
			
		/// <summary>
		/// Each control gets its own text, then its tooltip, then the part specific to its type,
		/// then its context menu items, and finally its children through recursion. The type
		/// branches exclude each other.
		/// </summary>
		public void translateControl(ToolTip i_ttGlobalToolTip, Control i_cControl, int i_nInitialWait) 
		{
			if (i_cControl.Name.StartsWith("gui_")) 
			{
				Console.WriteLine( i_cControl.Name );
				i_cControl.Text = translate(i_cControl.Name, i_cControl.Name);
			}

			addToolTip(i_ttGlobalToolTip, i_cControl, i_nInitialWait);

			
			if (i_cControl is ListView) 
			{
				ListView lv = (ListView) i_cControl;
				foreach(ColumnHeader ch in lv.Columns) 
				{
					if (ch.Name.StartsWith("gui_")) 
					{
						Console.WriteLine( ch.Name );
						ch.Text = translate(ch.Name, ch.Name);
					}
				}
			} 
			else if (i_cControl is GlacialList) 
			{
				GlacialList gl = (GlacialList) i_cControl;
				foreach(GLColumn ch in gl.Columns) 
				{
					if (ch.Name.StartsWith("gui_")) 
					{
						Console.WriteLine( ch.Name );
						ch.Text = translate(ch.Name, ch.Name);
					}
				}
			} 
			else if (i_cControl is LinkLabel) 
			{
				LinkLabel ll = (LinkLabel) i_cControl;
				string szText = translate(i_cControl.Name, i_cControl.Text);
				ll.Links.Clear();
				if (szText.Contains("@")) 
					ll.Links.Add(0, szText.Length, "mailto:" + szText);
				else
					ll.Links.Add(0, szText.Length, "http://" + szText);
			}
			else if( i_cControl is Form)
			{
				Console.WriteLine(i_cControl.Text);

                // The form named MainForm keeps its title; every other form gets the translation
                // keyed by its name, with the name as the fallback.
                if (i_cControl.Name != "MainForm")
                {
                    i_cControl.Text = translate(i_cControl.Name, i_cControl.Name);
                }
			}
			if (i_cControl.ContextMenuStrip != null)
			{
				ContextMenuStrip menu = i_cControl.ContextMenuStrip;
				// Only the menu's top-level items are translated; nested drop-down items are not
				// visited.
				foreach (ToolStripItem item in menu.Items)
				{
					if (item.Name.StartsWith("gui_"))
					{
						item.Text = translate(item.Name, item.Name);
					}
				}
			}
			foreach(Control cChild in i_cControl.Controls) 
			{
				translateControl(i_ttGlobalToolTip, cChild, i_nInitialWait);
			}
		}


		/// <summary>
		/// Reads the list once, under the lock, while the database is sane. Columns map as lcid to
		/// LCID, lang_id to ShortName and lang_name to Name. The result stays null if it was never
		/// loaded.
		/// </summary>
		public ArrayList getLanguages()
		{
			m_sTranslationLock.WaitOne();

			if (m_alLanguages == null && IsSane )
			{
				String szQuery = @"select lcid, lang_id, lang_name from languages";
				SQLiteDataReader sReader = ExecQuery(szQuery);

				if (sReader != null)
				{
					m_alLanguages = new ArrayList();
					while (sReader.Read())
					{

						Language lLang = new Language();
						lLang.LCID = sReader.GetInt16(0);
						lLang.ShortName = sReader.GetString(1);
						lLang.Name = sReader.GetString(2);

						m_alLanguages.Add(lLang);
					}
					sReader.Close();
				}
			}
			m_sTranslationLock.Release();

			return m_alLanguages;
		}

		/// <summary>
		/// Matches on the display Name (lang_name) in the list cached by getLanguages; returns -1
		/// when there is no match or no list has been loaded.
		/// </summary>
		public int getLanguageIndex( string i_szName)
		{
			int nRet = -1;

			if( m_alLanguages != null && m_alLanguages.Count > 0 )
			{
				for(int i = 0; i < m_alLanguages.Count; i++ )
				{
					if( ((Language)m_alLanguages[i]).Name == i_szName )
					{
						nRet = i;
						break;
					}
				}
			}
			return nRet;

		}
		
		/// <summary>
		/// Returns null for an index outside the cached list, or when no list has been loaded.
		/// </summary>
		public Language getLanguageByIndex( int i_nIndex )
		{
			Language lRet = null;

			if( m_alLanguages != null && m_alLanguages.Count > 0 && i_nIndex >= 0 && i_nIndex < m_alLanguages.Count )
			{
				lRet = (Language)m_alLanguages[ i_nIndex];
			}
			return lRet;
		}

		/// <summary>
		/// Queries directly without opening the database; returns "" when the database isn't sane
		/// or the LCID has no row.
		/// </summary>
		public string getLanguageName(Int16 i_nLCID)
		{
			m_sTranslationLock.WaitOne();
			string szRet = "";
			if (IsSane)
			{
				string szQuery = "select lang_name from languages where lcid='" + i_nLCID.ToString() + "';";
				SQLiteDataReader sReader = ExecQuery(szQuery);
				if (sReader != null)
				{
					if (sReader.Read())
						szRet = sReader.GetString(0);
					sReader.Close();
				}
			}
            m_sTranslationLock.Release();

			return szRet;
		}

		//flushes all GUI ids for selected language to hashtable
		public bool flushGUIIDs()
		{
			// With no active language, the method returns true without loading anything.
			if( m_ciLocalizationSetting != null )
			{
				m_sTranslationLock.WaitOne();
				if(IsSane == false && OpenDB(false) == false )
				{
					m_sTranslationLock.Release();
					return false;
				}
			
				// A missing translations table still gives true, with nothing preloaded.
				if( TableExists("translations") )
				{
					try
					{
						// In LIKE the underscore matches any single character, so this pattern
						// takes every id that starts with "gui" and has at least one more
						// character.
						string szQuery = @"select * from 'translations' where dict_ref like 'gui_%' and lang_id='" + m_ciLocalizationSetting.Name + "'";
						SQLiteDataReader sReader = ExecQuery( szQuery );

						if(sReader != null)
						{
							while (sReader.Read())
							{
								m_htTranslations[(string)sReader["dict_ref"]] = (string)sReader["value"];
							}
					
							sReader.Close();
						}
						else
						{
							m_sTranslationLock.Release();
							return false;
						}
					}
					catch(SQLiteException ex)
					{
						Exception = ex.Message;
						m_sTranslationLock.Release();
						return false;
					}

				}
				m_sTranslationLock.Release();

			}
			return true;
		}


		/// <summary>
		/// Holds one row of the languages table as returned by getLanguages.
		/// </summary>
		public class Language
		{
			Int16 m_nLCID;
			String m_szName;
			String m_szShortName;

			public Language()
			{
				m_nLCID = 0;
				m_szName = "";
				m_szShortName = "";
			}

			public Int16 LCID
			{
				get { return m_nLCID; }
				set { m_nLCID = value; }
			}

			public String Name
			{
				get { return m_szName; }
				set { m_szName = value; }
			}

			public String ShortName
			{
				get { return m_szShortName; }
				set { m_szShortName = value; }
			}	
		}
	}
}
