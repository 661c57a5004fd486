/*
 * Stores and reads settings under a fixed registry root plus a per-call subpath, with typed
 * getters that fall back to a default whenever the key, the value or its parsing fails. All writes
 * go through SetValue, which stores strings (booleans as "1"/"0"), and the getters parse those
 * strings back. LoadFormPosition and SaveFormPosition use that pair to persist a form's bounds and
 * window state under the form's name. The static helpers check for a key and copy a whole key tree
 * between registry locations.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace VeldaZa.Settings
{
    public class RegistrySetting : ISetting
    {
        private string m_sRoot;
        private RegistryKey m_RootKey;

        private RegistryKey RootKey
        {
            get
            {
                return m_RootKey;
            }
        }

        /// <summary>
        /// Opens the key read-only just to test for it and disposes it at once.
        /// </summary>
        public static bool Exists(RegistryKey rootKey, string rootPath)
        {
            using (RegistryKey key = rootKey.OpenSubKey(rootPath))
            {
                return key != null;
            }
        }
        /// <summary>
        /// Copy registry keys and values
        /// </summary>
        public static void CopyRecursive(RegistryKey rootKeySource, string rootPathSource, RegistryKey rootKeyDest, string rootPathDest)
        {
            using (RegistryKey keySource = rootKeySource.OpenSubKey(rootPathSource))
            {
                if (keySource == null)
                {
                    return;
                }

                // Opened writable because the recursive copy sets values on it; it is created only
                // when it does not exist yet.
                using (RegistryKey keyDest = rootKeyDest.OpenSubKey(rootPathDest, true))
                {
                    if (keyDest == null)
                    {
                        using (RegistryKey keyNewDest = rootKeyDest.CreateSubKey(rootPathDest))
                        {
                            CopyRecursive(keySource, keyNewDest);
                        }

                    }
                    else
                    {
                        CopyRecursive(keySource, keyDest);
                    }
                }
            }
        }

        /// <summary>
        /// Copies values with their original kind before descending into subkeys, so typed values
        /// such as DWORDs stay typed; subkeys are created or reused on the destination side.
        /// </summary>
        public static void CopyRecursive(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            foreach (String valueKey in sourceKey.GetValueNames())
            {
                object value = sourceKey.GetValue(valueKey);
                RegistryValueKind valueKind = sourceKey.GetValueKind(valueKey);
                destinationKey.SetValue(valueKey, value, valueKind);
            }

            foreach (String subKeyName in sourceKey.GetSubKeyNames())
            {
                using (RegistryKey sourceSubKey = sourceKey.OpenSubKey(subKeyName))
                {
                    using (RegistryKey destSubKey = destinationKey.CreateSubKey(subKeyName))
                    {
                        CopyRecursive(sourceSubKey, destSubKey);
                    }
                }
            }
        }

        /// <summary>
        /// No separator is added between rootPath and the per-call path, so one of them must carry
        /// it.
        /// </summary>
        public RegistrySetting(RegistryKey rootKey, string rootPath)
        {
            m_RootKey = rootKey;
            m_sRoot = rootPath;
        }
        private object GetValue(string sPath, string sKey, object sDef)
        {
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath))
            {
                if (key == null)
                {
                    return sDef;
                }
                return key.GetValue(sKey, sDef);
            }
        }

        public double GetDouble(string sPath, string sKey, double iDef)
        {
            double ret = iDef;
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath))
            {
                if (key != null)
                {
                    try
                    {
                        // Parses with the current culture, matching SetValue's ToString, so a
                        // value written under one decimal separator may not parse under another;
                        // failures keep the default.
                        ret = double.Parse(key.GetValue(sKey, iDef).ToString());
                    }
                    catch { }
                }
            }
            return ret;
        }

        public int GetInt(string sPath, string sKey, int iDef)
        {
            int ret = iDef;
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath))
            {
                if (key != null)
                {
                    try
                    {
                        // ToString first, so a stored string and a DWORD both parse; any failure
                        // leaves the default in place.
                        ret = int.Parse(key.GetValue(sKey, iDef).ToString());
                    }
                    catch { }
                }
            }
            return ret;
        }

        public long GetLong(string sPath, string sKey, long iDef)
        {
            long ret = iDef;
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath))
            {
                if (key != null)
                {
                    try
                    {
                        ret = long.Parse(key.GetValue(sKey, iDef).ToString());
                    }
                    catch { }
                }
            }
            return ret;
        }

        public bool GetBool(string sPath, string sKey, bool iDef)
        {
            // Any positive stored integer counts as true.
            return (this.GetInt(sPath, sKey, iDef ? 1 : 0) > 0);
        }
        public string GetString(string sPath, string sKey, object sDef)
        {
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath))
            {
                if (key == null)
                {
                    return sDef == null ? null : sDef.ToString();
                }
                // A value that exists but is not a string yields null rather than the default.
                return key.GetValue(sKey, (sDef == null) ? null : sDef.ToString()) as string;
            }
        }
        public void SetValue(string sPath, string sKey, object sValue)
        {
            // Booleans become 1 or 0 so GetBool can read them through GetInt.
            if (sValue is bool)
            {
                sValue = ((bool)sValue) ? 1 : 0;
            }
            using (RegistryKey key = RootKey.OpenSubKey(m_sRoot + sPath, true))
            {
                if (key == null)
                {
                    using (RegistryKey key2 = RootKey.CreateSubKey(m_sRoot + sPath))
                    {
                        // A null value is stored as an empty string, which GetInt and GetDouble
                        // will fail to parse and so return their default.
                        key2.SetValue(sKey, (sValue == null) ? "" : sValue.ToString());
                    }
                }
                else
                {
                    key.SetValue(sKey, (sValue == null) ? "" : sValue.ToString());
                }
            }
        }

        #region Form
        public void LoadFormPosition(Form form)
        {
            // int.MinValue serves as a marker that no position was ever saved, leaving the form's
            // own placement unchanged.
            int val = this.GetInt(form.Name, "Left", int.MinValue);
            if (val != int.MinValue)
            {
                form.Left = this.GetInt(form.Name, "Left", form.Left);
                form.Top = this.GetInt(form.Name, "Top", form.Top);
                form.Width = this.GetInt(form.Name, "Width", form.Width);
                form.Height = this.GetInt(form.Name, "Height", form.Height);
                int wState = this.GetInt(form.Name, "WindowState", (int)form.WindowState);
                // A saved minimized state is ignored so the form never opens minimized.
                if (wState == (int)FormWindowState.Normal || wState == (int)FormWindowState.Maximized)
                {
                    form.WindowState = (FormWindowState)wState;
                }
                // Manual start position is needed or Windows Forms would override the restored
                // Left and Top when showing the form.
                form.StartPosition = FormStartPosition.Manual;
            }
        }
        public void SaveFormPosition(Form form)
        {
            // Bounds are saved only in the normal state; in other states the form's bounds are not
            // its restore bounds, so the last normal ones are kept.
            if (form.WindowState == FormWindowState.Normal)
            {
                this.SetValue(form.Name, "Left", form.Left);
                this.SetValue(form.Name, "Top", form.Top);
                this.SetValue(form.Name, "Width", form.Width);
                this.SetValue(form.Name, "Height", form.Height);
            }
            this.SetValue(form.Name, "WindowState", (int)form.WindowState);
        }
        #endregion
    }
}
