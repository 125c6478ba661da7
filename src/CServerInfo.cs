using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

//
// Server List Information
//
class CServerInfo
{
    // global data for a selected highlighted row
    public static string sServerName;
    /// <summary>
    /// Static fields hold one selection for the whole program; unset strings stay null.
    /// </summary>
    public static string sServerPass;
    public static string sAddress;
    public static string sPing;
    public static string sPlayers;
    public static string sMode;
    public static string sMap;
    public static bool   bLocked;
}
