using System;
using System.Windows.Forms;

namespace VeldaZa.Settings
{
    /// <summary>
    /// Settings storage addressed by a path and a key; each getter takes a default argument,
    /// GetString as Object.
    /// </summary>
    public interface ISetting
    {
        // read a property
        Double GetDouble(String sPath, String sKey, Double iDef);

        // read a property
        int GetInt(String sPath, String sKey, int iDef);

        // read a property
        long GetLong(String sPath, String sKey, long iDef);

        // read a property
        bool GetBool(String sPath, String sKey, bool iDef);

        // read a property
        String GetString(String sPath, String sKey, Object sDef);

        // write a property
        void SetValue(String sPath, String sKey, Object sValue);

        // load a window position
        void LoadFormPosition(Form form);

        // save a window position
        void SaveFormPosition(Form form);
    }
}
