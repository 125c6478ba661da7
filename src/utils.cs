using System;
using System.Text.RegularExpressions;

internal unsafe partial class Module1
{
    public static bool IsInteger(String strNumber)
    {
        Regex objNotIntPattern = new Regex("[^0-9-]");
        Regex objIntPattern = new Regex("^-[0-9]+$|^[0-9]+$");
        return !objNotIntPattern.IsMatch(strNumber) && objIntPattern.IsMatch(strNumber);
    }

    #region UltimaGP

    internal static unsafe void UGP_GetString(byte** szBuf, sbyte* szRet)
    {
        // The low 7 bits of the first byte are the lowest bits of the length.
        uint uiByte = UGP_GetUChar(szBuf);
        uint uiLen = uiByte & 0x7F;  // do not include the extra byte the encoder added

        // the rest of the length, 7 bits a byte, as UGP_SndBufAdd_UInt wrote it
        for (int iShift = 7; (uiByte & 0x80) == 0x80 && *szBuf < szRecvEnd; iShift += 7)
        {
            // The loop stops at the end of the datagram even if the continuation bit is still set.
            // For example, bytes 0x96 0x01 give 0x16 | (1 << 7) = 150.
            uiByte = UGP_GetUChar(szBuf);
            uiLen |= (uiByte & 0x7F) << iShift;
        }

        // a string that runs past the end of the datagram is not read
        if (uiLen > szRecvEnd - *szBuf)
        {
            *szRet = 0;
            (*szBuf) = szRecvEnd;
            return;
        }

        // UGP_SndBufAdd_String counts the terminator in the length (strlen + 1), so the copy
        // brings it along.
        memcpy(szRet, *szBuf, uiLen);

        (*szBuf) += uiLen;
    }

    /// <summary>
    /// The length prefix is written even when the string then doesn't fit. In that case the cursor
    /// is left at pSndBufEnd.
    /// </summary>
    internal static unsafe void UGP_SndBufAdd_String(ugp_parse_info* pPI, byte* szAddBuf)
    {
        // length of the string with its terminator
        uint uiStrLen = (uint)strlen((sbyte*)szAddBuf) + 1;

        UGP_SndBufAdd_UInt(pPI, uiStrLen);

        // don't add it if it would run past the end of the send buffer
        if ((*pPI).pSndBufCur + uiStrLen > (*pPI).pSndBufEnd)
        {
            (*pPI).pSndBufCur = (*pPI).pSndBufEnd;
            return;
        }

        // copy the bytes and the trailing '\0'
        memcpy((*pPI).pSndBufCur, szAddBuf, uiStrLen);

        (*pPI).pSndBufCur += uiStrLen;
    }

    /// <summary>
    /// Anything already written after pSndBufSOH is discarded, leaving only the error byte. The
    /// message id and the return value are both 255.
    /// </summary>
    internal static unsafe uint UGP_ReplyError(ugp_parse_info* pPI, byte ucError)
    {
        (*pPI).pSndBufCur = (*pPI).pSndBufSOH;
        UGP_SndBufAdd_UChar(pPI, ucError);
        (*pPI).iMsgID = 255;
        return 255;
    }

    /// <summary>
    /// The payload is not read, and the return is the same 255 as UGP_ReplyError.
    /// </summary>
    internal static unsafe uint UGP_ReceiveIgnore(ugp_parse_info* pPI, byte* szBuf)
    {
        return 255;
    }

    internal static void UGP_SendImmediate(ugp_parse_info* pPI)
    {
        byte* pBufStart = pPI->pSndBufSOH;

        (*pPI).ucFlags |= 1;

        // The header is written in front of pSndBufSOH, so the buffer needs two free bytes before
        // it.
        pBufStart = UGP_CreateHeaderReverse(pPI, pBufStart);
        // finally send it
        UGP_SendTo((sbyte*)pBufStart,
                   (uint)((*pPI).pSndBufCur - pBufStart),
                   (*pPI).lpSockAddr,
                   (*pPI).iSockAddrLen,
                   (*pPI).lpUser);
    }

    /// <summary>
    /// There is no bounds check here.
    /// </summary>
    internal static unsafe uint UGP_GetUChar(byte** szBuf)
    {
        uint uiRet = **szBuf;

        (*szBuf)++;

        return uiRet;
    }

    internal static unsafe void UGP_SndBufAdd_UChar(ugp_parse_info* pPI, byte ucAdd)
    {
        // don't add it if the send buffer is full
        if ((*pPI).pSndBufCur >= (*pPI).pSndBufEnd)
            return;

        *(*pPI).pSndBufCur = ucAdd;

        (*pPI).pSndBufCur++;
    }

    /// <summary>
    /// For example, 300 (0x12C) is written as 0xAC 0x02.
    /// </summary>
    internal static unsafe void UGP_SndBufAdd_UInt(ugp_parse_info* pPI, uint uiAdd)
    {
        // 7 bits a byte, lowest first; 0x80 marks that another byte follows
        while (uiAdd >= 0x80)
        {
            UGP_SndBufAdd_UChar(pPI, (byte)(uiAdd | 0x80));
            uiAdd >>= 7;
        }

        UGP_SndBufAdd_UChar(pPI, (byte)uiAdd);
    }

    /// <summary>
    /// The result reads flags, message id, then data, and the returned start is two bytes earlier.
    /// </summary>
    internal static unsafe byte* UGP_CreateHeaderReverse(ugp_parse_info* pPI, byte* pBufStart)
    {
        // written backwards in front of the data: the message id, then the flags
        pBufStart--;
        *pBufStart = (byte)(*pPI).iMsgID;

        pBufStart--;
        *pBufStart = (*pPI).ucFlags;

        return pBufStart;
    }

    #endregion
}
