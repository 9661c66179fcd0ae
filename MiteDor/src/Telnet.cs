namespace MiteDor
{
    // Telnet command bytes (RFC 854)
    enum Verbs
    {
        WILL = 251,
        WONT = 252,
        DO = 253,
        DONT = 254,
        IAC = 255
    }

    // Telnet options: suppress go ahead (RFC 858)
    enum Options
    {
        SGA = 3
    }
}
