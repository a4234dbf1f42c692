/*
 * Packs license fields into a 6-byte key and reads them back. ToBytes writes each field as bits of
 * a fixed width into one string, in the order product, edition, version, license type, user count,
 * expiry, seats and issuer. It puts a 4-bit checksum of those bits in front and cuts the 48-bit
 * result into bytes. FromBytes reverses the same steps and checks the checksum first, so the field
 * order and widths must stay identical in both methods.
 */
using System;

/// <summary>
/// Represents a serial number for a license key
/// </summary>
internal sealed class LicenseKey
{
    #region Private Enums

    /// <summary>
    /// The field names do not follow the accessors: SetEdition fills _LicenseType, SetVersion fills
    /// _EditionType, SetLicenseType fills _Platform, SetUserCount fills _Seed, SetExpiry fills
    /// _DateCreated, SetSeats fills _Runtime and SetIssuer fills _Vendor.
    /// </summary>
    private ProductType _Product;
    private EditionType _LicenseType;
    private LicenseVersion _EditionType;
    private LicenseKind _Platform;
    private byte _Seed;
    private DateTime _DateCreated;
    private byte _Runtime;
    private Publisher _Vendor;

    #endregion

    #region Construction/Destruction
    /// <summary>
    /// Values go through the setters, so a seat count above 127 throws here as well.
    /// </summary>
    public LicenseKey(ProductType product, EditionType licenseType, LicenseVersion editionType, LicenseKind platform, byte setPayLoad, DateTime setDate, byte setAvailableRuns, Publisher vendor)
    {
        this.SetProduct(product);
        this.SetEdition(licenseType);
        this.SetVersion(editionType);
        this.SetLicenseType(platform);
        this.SetUserCount(setPayLoad);
        this.SetExpiry(setDate);
        this.SetSeats(setAvailableRuns);
        this.SetIssuer(vendor);
    }

    /// <summary>
    /// Initializes a new serial number
    /// </summary>
    public LicenseKey()
        : this(ProductType.RenmeVex, EditionType.Professional, LicenseVersion.Version1, LicenseKind.Normal, (byte)1, System.DateTime.Today, (byte)127, Publisher.Lantevex)
    {
                
    }
    #endregion

    #region Private Static Methods

    /// <summary>
    /// Cuts the substring out of Source by reference, so callers always reading from offset 0 step
    /// through the string field by field; for "110010" with Start 0 and Length 2 it returns "11"
    /// and leaves "0010".
    /// </summary>
    private static string GetValue(ref string Source, int Start, int Length)
    {
        string result = Source.Substring(Start, Length);
        Source = Source.Remove(Start, Length);
        
        return result;
                   
    }
    #endregion

    #region Public Methods

    public byte[] ToBytes()
    {

        string fiveByteKey = string.Empty;

        fiveByteKey += BitCodec.ToBinaryString((Enum)this.GetProduct(), 3);
        fiveByteKey += BitCodec.ToBinaryString((Enum)this.GetEdition(), 2);
        fiveByteKey += BitCodec.ToBinaryString((Enum)this.GetVersion(), 4);
        fiveByteKey += BitCodec.ToBinaryString((Enum)this.GetLicenseType(), 3);
        fiveByteKey += BitCodec.ToBinaryString(this.GetUserCount(), 8);
        fiveByteKey += BitCodec.ToBinaryString(this.GetExpiry(), 14);
        fiveByteKey += BitCodec.ToBinaryString(this.GetSeats(), 7);
        fiveByteKey += BitCodec.ToBinaryString((Enum)this.GetIssuer(), 3);

        // The field widths add up to 44 bits; their checksum goes in front, giving 48 bits, and it
        // ends up in the top 4 bits of the first byte.
        fiveByteKey = BitCodec.ToBinaryString(Checksum.ComputeChecksum(fiveByteKey), 4) + fiveByteKey;

        byte[] source = new byte[fiveByteKey.Length / 8];
        int i = 0;

        while (fiveByteKey.Length > 0)
        {
            // Bytes are cut from the right end: the first pass takes bits 40 to 47 into source[5],
            // and the last pass, with 8 bits left, takes bits 0 to 7 into source[0].
            int Shift = fiveByteKey.Length > 8 ? fiveByteKey.Length - 8 : 0;
            byte add = Convert.ToByte(fiveByteKey.Substring(Shift), 2);
            source[(source.Length - i++) - 1] = add;

            fiveByteKey = fiveByteKey.Remove(Shift);

        }

        return source;

    }
    public static LicenseKey FromBytes(byte[] source)
    {


        if (source.Length != 6) throw new ArgumentException("ByteArray for serial number must be 6 bytes");
        LicenseKey serialKey = new LicenseKey();

        string sixByteKey = string.Empty;
        // Bytes are joined from source[0] onward, which restores the bit order that ToBytes split
        // up.
        foreach (byte @byte in source) sixByteKey += BitCodec.ToBinaryString(@byte, 8);

        byte checksum = 0;

        checksum = BitCodec.ToByte(GetValue(ref sixByteKey, 0, 4));
        // The checksum is checked against the remaining 44 bits, and a mismatch throws a plain
        // Exception.
        if (Checksum.ComputeChecksum(sixByteKey) != checksum) throw new Exception("Key invalid");

        serialKey.SetProduct((ProductType)BitCodec.ToEnum(typeof(ProductType), GetValue(ref sixByteKey, 0, 3)));
        serialKey.SetEdition((EditionType)BitCodec.ToEnum(typeof(EditionType), GetValue(ref sixByteKey, 0, 2)));
        serialKey.SetVersion((LicenseVersion)BitCodec.ToEnum(typeof(LicenseVersion), GetValue(ref sixByteKey, 0, 4)));
        serialKey.SetLicenseType((LicenseKind)BitCodec.ToEnum(typeof(LicenseKind), GetValue(ref sixByteKey, 0, 3)));
        serialKey.SetUserCount(BitCodec.ToByte(GetValue(ref sixByteKey, 0, 8)));
        serialKey.SetExpiry(BitCodec.DateFromNumeric(GetValue(ref sixByteKey, 0, 14)));
        serialKey.SetSeats(BitCodec.ToByte(GetValue(ref sixByteKey, 0, 7)));
        serialKey.SetIssuer((Publisher)BitCodec.ToEnum(typeof(Publisher), GetValue(ref sixByteKey, 0, 3)));

        return serialKey;


    }
    #endregion

    #region Public Static Methods

    public ProductType GetProduct()
    {
        return _Product;
    }

    public void SetProduct(ProductType setProduct)
    {
        _Product = setProduct;
    }

    public EditionType GetEdition()
    {
        return _LicenseType;
    }

    public void SetEdition(EditionType setType)
    {
        _LicenseType = setType;
    }

    public LicenseVersion GetVersion()
    {
        return _EditionType;
    }

    public void SetVersion(LicenseVersion setEdition)
    {
        _EditionType = setEdition;
    }

    public LicenseKind GetLicenseType()
    {
        return _Platform;
    }

    public void SetLicenseType(LicenseKind setPlatform)
    {
        _Platform = setPlatform;
    }

    public byte GetUserCount()
    {
        return _Seed;
    }

    public void SetUserCount(byte setPayload)
    {
        _Seed = setPayload;
    }

    public DateTime GetExpiry()
    {
        return _DateCreated;
    }

    public void SetExpiry(DateTime setDate)
    {
        _DateCreated = setDate;
    }

    public byte GetSeats()
    {
        return _Runtime;
    }

    public void SetSeats(byte setRunTime)
    {
        // 127 is the largest value that the 7-bit seats field in ToBytes can hold.
        if (setRunTime > 127) throw new ArgumentOutOfRangeException("Value can not be greater than 127");
        _Runtime = setRunTime;
    }

    public Publisher GetIssuer()
    {
        return _Vendor;
    }

    public void SetIssuer(Publisher setVendor)
    {
        _Vendor = setVendor;
    }
    #endregion
}
