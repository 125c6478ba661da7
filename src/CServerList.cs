/*
 * Downloads a server list from the master server over HTTP, turns each non-blank "IP:PORT" line
 * into a new server of the given type, and adds one ListView row per server before querying it.
 * GetInternetList and GetOfficialList differ only in the file name and type they pass to GetList.
 * The base address is the constant unless the current user's registry holds a MasterServer value.
 * Any failure while downloading or parsing ends the loop and shows one message box, and rows added
 * before the failing line stay in the list.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LUBrowser
{
    // the Internet and Official lists, as the master server gives them
    class CServerList
    {
        // where the master server's lists are, unless the registry value MasterServer says otherwise
        const string MASTER_SERVER = "http://www.liberty-unleashed.co.uk/master/";

        public static void GetInternetList( ListView p_list )
        {
            GetList( p_list, "internet.txt", ServerType.TYPE_INTERNET );
        }

        public static void GetOfficialList( ListView p_list )
        {
            GetList( p_list, "official.txt", ServerType.TYPE_OFFICIAL );
        }

        // adds a row for the server as frmAddFav.AddToFavList does, and queries it
        public static void AddToList( ListView p_list, CServers server )
        {
            // The first column is left blank with image index 0. The columns after it are name,
            // "players/max", ping, mode and map, in that order.
            ListViewItem item = new ListViewItem( "", 0 );

            item.SubItems.Add( server.GetName() );
            item.SubItems.Add( server.GetPlayers() + "/" + server.GetMaxPlayers() );
            item.SubItems.Add( server.GetPing().ToString() );
            item.SubItems.Add( server.GetMode() );
            item.SubItems.Add( server.GetMap() );

            // Items.Add returns the row it added. The server keeps that row before Query is sent.
            server.SetListItem( p_list.Items.Add( item ) );
            server.Query( );
        }

        // the list is plain text, one IP:PORT a line
        static void GetList( ListView p_list, string szList, ServerType type )
        {
            string szMaster = MASTER_SERVER;
            RegistryKey key = Registry.CurrentUser.OpenSubKey( "Software\\Unleashed Games" );
            if ( key != null )
            {
                // If the key exists without the value, GetValue returns the constant.
                szMaster = (string)key.GetValue( "MasterServer", MASTER_SERVER );
                key.Close();
            }

            try
            {
                WebClient web = new WebClient();
                // The text is split on '\n' only. For CRLF lists, Trim removes the '\r', so
                // "a:1\r\n" gives "a:1" plus an empty line that is skipped.
                foreach ( string szLine in web.DownloadString( szMaster + szList ).Split( '\n' ) )
                {
                    if ( szLine.Trim() == "" )
                        continue;

                    string[] szServer = szLine.Trim().Split( ':' );
                    // A line with no colon ("not a server" splits into one element), a non-number
                    // or a port above 65535 throws here and goes to the catch. This happens before
                    // a server is created for that line.
                    ushort usPort = ushort.Parse( szServer[1] );
                    CServers server = ( type == ServerType.TYPE_INTERNET ) ? CServerManager.NewInternet() : CServerManager.NewOfficial();

                    server.SetIP( szServer[0] );
                    server.SetServerPort( usPort );
                    server.SetName( "(Retrieving info...) " + server.GetIP() + ":" + server.GetServerPort() );
                    AddToList( p_list, server );
                }
            }
            catch ( Exception e )
            {
                MessageBox.Show( "The server list could not be read from " + szMaster + szList + ":\n" + e.Message, "Master Server Update" );
            }
        }
    }
}
