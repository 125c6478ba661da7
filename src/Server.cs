/*
 * Keeps the browser's server records in three fixed lists: favourites, internet and official.
 * CServerManager owns one 1024-slot array per list and a counter of occupied slots in each. Each
 * New* call puts a CServers in the first empty slot and gives it that slot number as its ID.
 * Remove uses a server's type and ID to find that slot again. Finds, counts and bulk removals all
 * scan a list in slot order and stop once they have seen as many occupied slots as the counter
 * holds. That early stop only works if the counter always matches the number of filled slots. Each
 * CServers holds one server's details, its list row, up to 50 player slots and the time its last
 * request was sent.
 */
namespace LUBrowser
{
    /// <summary>
    /// One player entry for a server. CServers fills it through SetPlayerName and SetPlayerScore,
    /// or a caller sets the fields on the object that AddPlayer returns.
    /// </summary>
    class ServerPlayers
    {
        public string szPlayerName;
        public int iScore;
    }

    /// <summary>
    /// State for one remote server: its address, the details shown in its list row, and its player
    /// slots. It sends requests through CServerQuery and records when each request was sent.
    /// </summary>
    class CServers
    {
        uint  			m_uiID;
        string 			m_szName;
        string 			m_szIP;
        ushort			m_usPort;
        bool			m_bLocked;
        byte		 	m_ucPlayers;
        byte			m_ucMaxPlayers;
        ushort	 		m_usPing;
        byte			m_ucGame;
        string     		m_szMode;
        string			m_szMap;
        /// <summary>
        /// Milliseconds counted from DateTime ticks. It is set by Query, Ping, QueryPlayers and
        /// QueryAndPlayers just before each send.
        /// </summary>
        long			m_iQueryTime;
        /// <summary>
        /// The list row that shows this server, or null when it has none. GetListIndex and
        /// CServerManager's Find*Index methods use it to map a row back to its server.
        /// </summary>
        System.Windows.Forms.ListViewItem 	m_ListItem;
        bool			m_bHasData;
        /// <summary>
        /// Picks which CServerManager array Remove clears. It must stay the type the server was
        /// created with, because the ID is only a slot number inside that one array.
        /// </summary>
        ServerType    	m_pType;
        /// <summary>
        /// A byte, so in the default unchecked context IncQueryAttempts wraps from 255 back to 0.
        /// </summary>
        byte			m_ucQueryAttempts;
        /// <summary>
        /// Fixed at 50 slots, matching the bound of 50 that every player accessor checks. A slot is
        /// null until AddPlayer fills it.
        /// </summary>
        ServerPlayers[] m_Players;

        // Constructor, initialize members
        public CServers( uint ui ) {
            // init constructor member variables
            m_uiID = ui;	// unique id
            m_szName = "";
            m_szIP = "127.0.0.1";
            m_usPort = 2301;
            m_ucPlayers = 0;
            m_ucMaxPlayers = 0;
            // 9999 stands in until SetPing stores a value. frmAddFav shows the same number in a
            // new row's ping column.
            m_usPing = 9999;
            m_szMode = "";
            m_szMap = "";
            m_ucGame = 0;
            m_iQueryTime = 0;
            m_pType = ServerType.TYPE_NONE;
            m_bLocked = false; // true if server is password protected
            m_bHasData = false; // IMPORTANT VAR we have received some data single QUERY
            m_ListItem = null; // pointer to list item
            m_ucQueryAttempts = 0; // how many attempts did we need to query in case of errors
            // Every slot starts as null. GetPlayerName returns "Unknown Player" and GetPlayerScore
            // returns 0 for a null slot.
            m_Players = new ServerPlayers[50];
        }

        // Getters
        public uint GetID() { return m_uiID; }
        public string GetName() { return m_szName; }
        public string GetIP() { return m_szIP; }
        public bool GetLocked() { return m_bLocked; }
        public ushort GetServerPort() { return m_usPort; }
        public byte GetPlayers() { return m_ucPlayers; }
        public byte GetMaxPlayers() { return m_ucMaxPlayers; }
        public byte GetGame() { return m_ucGame; }
        public string GetMode() { return m_szMode; }
        public string GetMap() { return m_szMap; }
        public ushort GetPing() { return m_usPing; }
        public byte GetQueryAttempts() { return m_ucQueryAttempts; }
        public System.Windows.Forms.ListViewItem GetListItem() { return m_ListItem; }
        public long GetQueryTime() { return m_iQueryTime; }
        public bool GetHasData() { return m_bHasData; }
        public ServerType GetServerType() { return m_pType; }
        /// <summary>
        /// Returns null in two cases: an index of 50 or more, or a slot that is still empty.
        /// Callers must check for null either way.
        /// </summary>
        public ServerPlayers GetPlayer( byte uc ) {
            if ( uc < 50 )
                return m_Players[uc];
            else
                return null;
        }

        // Setters
        public void SetName( string sz ) { m_szName = sz; }
        public void SetIP( string sz ) { m_szIP = sz; }
        public void SetLocked( bool b ) { m_bLocked = b; }
        public void SetServerPort( ushort us  ) { m_usPort = us; }
        public void SetPlayers( byte uc ) { m_ucPlayers = uc;  }
        public void SetMaxPlayers( byte uc ) { m_ucMaxPlayers = uc;  }
        public void SetPing( ushort us ) { m_usPing = us;  }
        public void SetGame( byte uc ) { m_ucGame = uc; }
        public void SetMode( string sz ) { m_szMode = sz; }
        public void SetMap( string sz ) { m_szMap = sz; }
        public void SetQueryTime( long i ) { m_iQueryTime = i; }
        public void SetListItem( System.Windows.Forms.ListViewItem p ) { m_ListItem = p; }
        public void SetHasData( bool b ) { m_bHasData = b; }
        public void SetServerType( ServerType p ) { m_pType = p; }
        public void SetQueryAttempts( byte uc )
        {
            m_ucQueryAttempts = uc;
        }

        // calls
        public void IncQueryAttempts()
        {
            // Only counts upward. SetQueryAttempts is the only way to bring the count back to
            // zero.
            m_ucQueryAttempts++;
        }

        /// <summary>
        /// Returns the row's position in its ListView, or -1 when no row is attached. FindFavIndex
        /// and its siblings compare this value to find a server by row.
        /// </summary>
        public int GetListIndex(  )
        {
            if ( m_ListItem != null )
                return m_ListItem.Index;
            else
                return -1;
        }

        public void Query( )
        {
            // UtcNow is used so the stamp does not jump with local clock changes.
            System.DateTime time = System.DateTime.UtcNow;
            // Integer division by 10,000 ticks per millisecond drops the remainder. For example,
            // 15,000 ticks becomes 1 ms. Each send overwrites the stamp, so it always belongs to
            // the latest request for this server.
            m_iQueryTime = time.Ticks / System.TimeSpan.TicksPerMillisecond;

            // CServerQuery.Query sends a ping first, then an info request, both to the stored IP
            // and port.
            CServerQuery.Query( m_szIP, m_usPort );
        }

        public void Ping( )
        {
            System.DateTime time = System.DateTime.UtcNow;
            m_iQueryTime = time.Ticks / System.TimeSpan.TicksPerMillisecond;

            // Sends only the ping request. The info and player lists are not asked for.
            CServerQuery.Ping( m_szIP, m_usPort );
        }

        public void QueryPlayers( )
        {
            System.DateTime time = System.DateTime.UtcNow;
            m_iQueryTime = time.Ticks / System.TimeSpan.TicksPerMillisecond;

            // Sends only the player-list request, stamping the time as the other send methods do.
            CServerQuery.Players( m_szIP, m_usPort );
        }

        public void QueryAndPlayers( )
        {
            System.DateTime time = System.DateTime.UtcNow;
            m_iQueryTime = time.Ticks / System.TimeSpan.TicksPerMillisecond;

            // Sends three requests in a row: ping, info, then players. They all share the single
            // stamp taken above.
            CServerQuery.QueryAndPlayers( m_szIP, m_usPort );
        }

        /// <summary>
        /// Clears slots in index order. It stops after clearing as many occupied slots as
        /// m_ucPlayers says exist, or at slot 50. So it expects m_ucPlayers to equal the number of
        /// filled slots. For example, with m_ucPlayers at 2 and slots 0, 3 and 7 filled, it clears
        /// 0 and 3 and then stops.
        /// </summary>
        public void RemoveAllPlayers()
        {
            byte ucCount = 0;
            byte ucPlayers = 0;
            while ( ucCount < 50 && ucPlayers < m_ucPlayers )
            {
                if ( m_Players[ucCount] != null )
                {
                    m_Players[ucCount] = null;
                    ucPlayers++;
                }
                ucCount++;
            }
        }

        /// <summary>
        /// Always puts a fresh object in the slot and drops any earlier player held there. It
        /// returns the new object so the caller can fill it in, or null when uc is 50 or more.
        /// </summary>
        public ServerPlayers AddPlayer( byte uc )
        {
            ServerPlayers pPlayer = null;
            // create a new player slot in array AND memory
            if ( uc < 50 )
            {
                // if there's already a player there overwrite it
                if ( m_Players[uc] != null )
                {
                    m_Players[uc] = null;
                }
                pPlayer = new ServerPlayers();
                if ( pPlayer != null )
                {
                    m_Players[uc] = pPlayer;
                    return pPlayer;
                }
            }
            return null;
        }

        public void RemovePlayer( byte uc )
        {
            // Clearing an empty or out-of-range slot does nothing, so this is safe to call more
            // than once.
            if ( uc < 50 && m_Players[uc] != null )
            {
                m_Players[uc] = null;
            }
        }

        public void SetPlayerName( byte uc, string sz )
        {
            // The name is dropped when the slot has not been created by AddPlayer. Callers must
            // add the player first.
            if ( uc < 50 && m_Players[uc] != null )
            {
                m_Players[uc].szPlayerName = sz;
            }
        }

        public void SetPlayerScore( byte uc, int i )
        {
            if ( uc < 50 &&  m_Players[uc] != null )
            {
                m_Players[uc].iScore = i;
            }
        }

        /// <summary>
        /// An empty or out-of-range slot gives the placeholder text instead of null, so callers can
        /// show the result directly.
        /// </summary>
        public string GetPlayerName( byte uc ) 
        {
            if ( uc < 50 &&  m_Players[uc] != null )
                return m_Players[uc].szPlayerName;
            else
                return "Unknown Player";
        }

        /// <summary>
        /// An empty or out-of-range slot reads as score 0, which looks the same as a real score of
        /// 0.
        /// </summary>
        public int GetPlayerScore( byte uc ) 
        { 
            if ( uc < 50 &&  m_Players[uc] != null )
                return m_Players[uc].iScore;
            else
                return 0;
        }
    };

    /// <summary>
    /// A static registry shared by the whole program. All state lives in the arrays and counters
    /// below, and nothing creates instances of this class.
    /// </summary>
    class CServerManager
    {
        // counters
        static uint m_uiFavourites = 0;
        static uint m_uiInternet = 0;
        static uint m_uiOfficial = 0;
        /// <summary>
        /// Caps each of the three lists at 1024 servers. FindFree* returns this value to mean the
        /// list is full.
        /// </summary>
        const uint MAX_SERVERS = 1024;

        // server storage
        static CServers[] m_FavServers = new CServers[MAX_SERVERS];
        static CServers[] m_InternetServers = new CServers[MAX_SERVERS];
        static CServers[] m_OfficialServers = new CServers[MAX_SERVERS];

        /// <summary>
        /// Takes the first free slot, so IDs freed by a removal are reused. For example, after slot
        /// 3 is removed, the next favourite gets ID 3. It returns null when all 1024 slots are
        /// taken, and the counter is then left unchanged.
        /// </summary>
        public static CServers NewFav() 
        {
            CServers pServer = null;
            uint ui = FindFreeFavID();
            if ( ui < MAX_SERVERS )
            {
                pServer = new CServers( ui );
                if ( pServer != null )
                {
                    pServer.SetServerType( ServerType.TYPE_FAV );
                    m_FavServers[ui] = pServer;
                    m_uiFavourites++;
                    return pServer;
                }
            }
            return null;
        }

        public static CServers NewInternet()
        {
            CServers pServer = null;
            uint ui = FindFreeInternetID();
            if ( ui < MAX_SERVERS )
            {
                pServer = new CServers( ui );
                if ( pServer != null )
                {
                    pServer.SetServerType( ServerType.TYPE_INTERNET );
                    m_InternetServers[ui] = pServer;
                    m_uiInternet++;
                    return pServer;
                }
            }
            return null;
        }

        public static CServers NewOfficial()
        {
            CServers pServer = null;
            uint ui = FindFreeOfficialID();
            if ( ui < MAX_SERVERS )
            {
                pServer = new CServers( ui );
                if ( pServer != null )
                {
                    pServer.SetServerType( ServerType.TYPE_OFFICIAL );
                    m_OfficialServers[ui] = pServer;
                    m_uiOfficial++;
                    return pServer;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches favourites first, then internet, then official servers. The first match wins,
        /// so an address listed in both favourites and internet returns the favourite.
        /// </summary>
        public static CServers Find( string ip, ushort usPort ) {
            uint ui = 0;
            uint uiCount = 0;

            // The scan ends after counter-many occupied slots. For example, with m_uiFavourites at
            // 2 and slots 0 and 5 filled, it checks slots 0 to 5 and stops. If the counter falls
            // below the real number of filled slots, servers in later slots are never looked at.
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    // Compares the IP as exact text, so the same address written another way does
                    // not match. frmAddFav stores the text IPAddress.ToString() produces.
                    if ( ( m_FavServers[ui].GetIP() == ip ) &&
                         ( m_FavServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_FavServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }

            ui = 0;
            uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet  )
            {
                if ( m_InternetServers[ui] != null )
                {
                    if ( ( m_InternetServers[ui].GetIP() == ip ) &&
                         ( m_InternetServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_InternetServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }

            ui = 0;
            uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    if ( ( m_OfficialServers[ui].GetIP() == ip ) &&
                         ( m_OfficialServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_OfficialServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }

            return null;
        }

        /// <summary>
        /// A direct lookup by ID, which is the slot number NewFav assigned. It returns null for an
        /// empty slot or an ID of 1024 or more.
        /// </summary>
        public static CServers FindFav( uint ui )
        {
            if ( ui < MAX_SERVERS )
                return m_FavServers[ui];
            else
                return null;
        }

        /// <summary>
        /// The same scan and exact-text match as the favourites part of Find, limited to this one
        /// list.
        /// </summary>
        public static CServers FindFav( string ip, ushort usPort ) 
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    if ( ( m_FavServers[ui].GetIP() == ip ) &&
                         ( m_FavServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_FavServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        public static CServers FindInternet( uint ui )
        {
            if ( ui < MAX_SERVERS )
                return m_InternetServers[ui];
            else
                return null;
        }

        public static CServers FindInternet( string ip, ushort usPort ) 
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    if ( ( m_InternetServers[ui].GetIP() == ip ) &&
                         ( m_InternetServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_InternetServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        public static CServers FindOfficial( uint ui )
        {
            if ( ui < MAX_SERVERS )
                return m_OfficialServers[ui];
            else
                return null;
        }

        public static CServers FindOfficial( string ip, ushort usPort ) {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    if ( ( m_OfficialServers[ui].GetIP() == ip ) &&
                         ( m_OfficialServers[ui].GetServerPort() == usPort ) )
                    {
                        return m_OfficialServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        /// <summary>
        /// Maps a ListView row index back to its server. Servers with no row report -1, so passing
        /// -1 returns the first favourite that has no row.
        /// </summary>
        public static CServers FindFavIndex( int iIndex )
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    if ( m_FavServers[ui].GetListIndex() == iIndex )
                    {
                        return m_FavServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        public static CServers FindInternetIndex( int iIndex )
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    if ( m_InternetServers[ui].GetListIndex() == iIndex )
                    {
                        return m_InternetServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        public static CServers FindOfficialIndex( int iIndex )
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    if ( m_OfficialServers[ui].GetListIndex() == iIndex )
                    {
                        return m_OfficialServers[ui];
                    }
                    uiCount++;
                }
                ui++;
            }
            return null;
        }

        /// <summary>
        /// Clears the slot named by the server's ID in the list named by its type, then lowers that
        /// list's counter. The server's type and ID must still match where New* put it.
        /// </summary>
        public static bool Remove( CServers p )
        {
            if ( p != null )
            {
                ServerType type = p.GetServerType();

                // No case covers TYPE_NONE, so such a server leaves every list unchanged, yet the
                // method still returns true.
                switch( type )
                {
                    case ServerType.TYPE_FAV:
                    {
                        m_FavServers[ p.GetID() ] = null;
                        m_uiFavourites--;
                    } break;

                    case ServerType.TYPE_INTERNET:
                    {
                        m_InternetServers[ p.GetID() ] = null;
                        m_uiInternet--;
                    } break;

                    case ServerType.TYPE_OFFICIAL:
                    {
                        m_OfficialServers[ p.GetID() ] = null;
                        m_uiOfficial--;
                    } break;
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// The slot is cleared and the counter lowered only when FindFav finds a server there. An
        /// empty slot or out-of-range ID returns false and changes nothing.
        /// </summary>
        public static bool RemoveFav( uint ui )
        {
            CServers pServer = FindFav( ui );
            if ( pServer != null )
            {
                m_FavServers[ui] = null;
                m_uiFavourites--;

                return true;
            }
            return false;
        }

        public static bool RemoveInternet( uint ui )
        {
            CServers pServer = FindInternet( ui );
            if ( pServer != null )
            {
                m_InternetServers[ui] = null;
                m_uiInternet--;

                return true;
            }
            return false;
        }

        public static bool RemoveOfficial( uint ui )
        {
            CServers pServer = FindOfficial( ui );
            if ( pServer != null )
            {
                m_OfficialServers[ui] = null;
                m_uiOfficial--;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Empties all three lists and then sets each counter to zero. The Server objects
        /// themselves are only dropped from the arrays, not changed.
        /// </summary>
        public static void RemoveAll()
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    m_FavServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            // The scan has already stopped at counter-many occupied slots. Setting the counter to
            // zero makes later scans see this list as empty.
            m_uiFavourites = 0;

            ui = 0;
            uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    m_InternetServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            m_uiInternet = 0;

            ui = 0;
            uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    m_OfficialServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            m_uiOfficial = 0;
        }

        public static void RemoveAllFav()
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    m_FavServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            m_uiFavourites = 0;
        }

        public static void RemoveAllInternet()
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    m_InternetServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            m_uiInternet = 0;
        }

        public static void RemoveAllOfficial()
        {
            uint ui = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    m_OfficialServers[ui] = null;
                    uiCount++;
                }
                ui++;
            }
            m_uiOfficial = 0;
        }

        /// <summary>
        /// These return the stored counters without scanning. They stay correct only while every
        /// New* and Remove* call keeps the counters in step with the arrays.
        /// </summary>
        public static uint CountFavs() { return m_uiFavourites; }
        public static uint CountOfficial() { return m_uiOfficial; }
        public static uint CountInternet() { return m_uiInternet; }

        // count only those with received data
        public static uint CountFavsWithData() 
        {
            // A server counts only once its has-data flag is set. New servers start with the flag
            // false.
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    if ( m_FavServers[ui].GetHasData() )
                        res++;
                    uiCount++;
                }
                ui++;
            }

            return res;
        }

        // count only those with received data
        public static uint CountOfficialWithData()
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    if ( m_OfficialServers[ui].GetHasData() )
                        res++;
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        // count only those with received data
        public static uint CountInternetWithData() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    if ( m_InternetServers[ui].GetHasData() )
                        res++;
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        /// <summary>
        /// Adds up the current player counts from GetPlayers. Each is at most 255, so even 1024
        /// full servers total 261,120, which fits in a uint.
        /// </summary>
        public static uint CountFavPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    res += m_FavServers[ui].GetPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        public static uint CountOfficialPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    res += m_OfficialServers[ui].GetPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        public static uint CountInternetPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    res += m_InternetServers[ui].GetPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        /// <summary>
        /// Adds up capacity from GetMaxPlayers instead of current players. For example, two
        /// favourites at 3/16 and 10/32 give 13 in CountFavPlayers and 48 here.
        /// </summary>
        public static uint CountFavTotalPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiFavourites )
            {
                if ( m_FavServers[ui] != null )
                {
                    res += m_FavServers[ui].GetMaxPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        public static uint CountOfficialTotalPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiOfficial )
            {
                if ( m_OfficialServers[ui] != null )
                {
                    res += m_OfficialServers[ui].GetMaxPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        public static uint CountInternetTotalPlayers() 
        {
            uint ui = 0;
            uint res = 0;
            uint uiCount = 0;
            while ( ui < MAX_SERVERS && uiCount < m_uiInternet )
            {
                if ( m_InternetServers[ui] != null )
                {
                    res += m_InternetServers[ui].GetMaxPlayers();
                    uiCount++;
                }
                ui++;
            }
            return res;
        }

        /// <summary>
        /// A linear search for the first null slot, starting from 0. The result becomes the new
        /// server's ID.
        /// </summary>
        public static uint FindFreeFavID()
        {
            uint ui = 0;
            while ( ui < MAX_SERVERS )
            {
                if ( m_FavServers[ui] == null )
                    return ui;
                ui++;
            }
            // 1024 means the list is full. NewFav checks for it with ui < MAX_SERVERS.
            return MAX_SERVERS;
        }

        public static uint FindFreeInternetID()
        {
            uint ui = 0;
            while ( ui < MAX_SERVERS )
            {
                if ( m_InternetServers[ui] == null )
                    return ui;
                ui++;
            }
            return MAX_SERVERS;
        }

        public static uint FindFreeOfficialID()
        {
            uint ui = 0;
            while ( ui < MAX_SERVERS )
            {
                if ( m_OfficialServers[ui] == null )
                    return ui;
                ui++;
            }
            return MAX_SERVERS;
        }
    };
}
