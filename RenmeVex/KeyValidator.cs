/*
 * Accepts a product key only if it decodes to bytes tied to the given match string and carries a
 * readable license. The key is trimmed, upper-cased and stripped of dashes, and must then be
 * exactly 20 characters. Its outer characters are dropped and the rest passes through GetContent,
 * ByteCodec and ByteProcessor.Decrypt. The first 4 of the resulting 10 bytes must equal
 * GetMacAddressMD5 of the match string, and the last 6 must parse as a LicenseKey. Decoding and
 * parsing failures return false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

/// <summary>
/// 产品密钥检验类
/// </summary>
internal sealed class KeyValidator : ValidatorBase
{
    /// <summary>
    /// 产品密钥检验类
    /// </summary>
    public KeyValidator()
    {
    }

    /// <summary>
    /// 内部验证方法
    /// </summary>
    /// <returns>如果通过则为true，不通过则返回false</returns>
    protected override bool IsValidKey(string myMatchKey, string keyPassword, bool isLocal)
    {
        myMatchKey = myMatchKey.ToUpperInvariant().Trim();

        if (myMatchKey.Length < 3)
        {
            return false;
        }

        keyPassword = keyPassword.Trim().ToUpperInvariant();
        // The values are captured after trimming and upper-casing but before the dashes are
        // removed, so CoveredLog receives the key in its dashed form.
        string originalKeyPass = myMatchKey;
        string originalKeyPassword = keyPassword;

        keyPassword = keyPassword.Replace("-", string.Empty);

        //如果不是20位，则不能通过校验
        if (keyPassword.Length != 20)
        {
            return false;
        }

        // With 20 characters, removing index 0 leaves 19; index 18 is then the last one, so 18
        // characters remain.
        keyPassword = keyPassword.Remove(0, 1);
        keyPassword = keyPassword.Remove(18, 1);

        //覆盖密钥字符串
        keyPassword = this.GetContent(keyPassword);

        //密钥转字节流
        byte[] bytekeyPassWord;
        try
        {
            bytekeyPassWord = ByteCodec.GetBytes(keyPassword);
        }
        catch
        {
            return false;
        }

        try
        {
            bytekeyPassWord = ByteProcessor.Decrypt(bytekeyPassWord);
            // Short results are passed to JoinBytes with a target of 10. Longer results are not
            // trimmed and fail the length check below.
            if (bytekeyPassWord.Length < 10)
            {
                bytekeyPassWord = ValidatorBase.JoinBytes(bytekeyPassWord, 10);
            }
        }
        catch
        {
            return false;
        }

        //如果不是10字节数组，则不能通过校验
        if (bytekeyPassWord.Length != 10)
        {
            return false;
        }

        byte[] verifyByteFront = new byte[4];
        byte[] verifyByteEnd = new byte[6];

        //获取计算机标识的前4位
        Array.Copy(bytekeyPassWord, 0, verifyByteFront, 0, 4);
        //获取许可信息的后6位
        Array.Copy(bytekeyPassWord, 4, verifyByteEnd, 0, 6);

        LicenseKey verifyNDate = null;
        try
        {
            verifyNDate = LicenseKey.FromBytes(verifyByteEnd);
        }
        catch
        {
            return false;
        }

        //获取本地的唯一标识
        byte[] verifyMD5ComputerEnable = this.GetMacAddressMD5(myMatchKey);

        if (!verifyByteFront.SequenceEqual(verifyMD5ComputerEnable))
        {
            return false;
        }

        userName = originalKeyPass;
        userDate = verifyNDate;

        try
        {
            // A logging failure is swallowed, so the key is still accepted.
            this.CoveredLog(originalKeyPass, originalKeyPassword);
        }
        catch { }

        return true;
    }
}
