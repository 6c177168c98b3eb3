/*
 * Persists contact-type rows (display name, short name, icon bytes, system and enable flags)
 * through XPO, and keeps an in-memory Bitmap in step with the stored icon bytes. Assigning
 * IconImage stores the bytes, then rebuilds the bitmap by putting a fixed 14-byte header starting
 * with "BM" in front of them and making cyan pixels transparent. Assigning TypeImage goes the
 * other way: it saves the bitmap as BMP, drops the 14-byte file header and passes the remaining
 * bytes to IconImage. Only the bytes are persisted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using System.Drawing;
using System.IO;

namespace ValnoRo.Database
{
  [Persistent("ContactTypes")]
  [GardatraDatabase(GardatraDatabaseType.System)]
  public class ContactType : XPLiteObject
  {
    private int fID;
    [Key(true)]
    public int ID
    {
      get { return fID; }
      set { SetPropertyValue("ID", ref fID, value); }
    }

    private string fDisplayName;
    public string DisplayName
    {
      get { return fDisplayName; }
      set { SetPropertyValue("DisplayName", ref fDisplayName, value); }
    }

    private string fShortName;
    public string ShortName
    {
      get { return fShortName; }
      set { SetPropertyValue("ShortName", ref fShortName, value); }
    }

    private byte[] fIconImage;
    public byte[] IconImage
    {
      get { return fIconImage; }
      set
      {
        SetPropertyValue<byte[]>("IconImage", ref fIconImage, value);
        // The bitmap is rebuilt on every assignment, so TypeImage always reflects the latest
        // IconImage bytes; a null value yields a null bitmap.
        _TypeImage = CreateBitmap(value);
        if (_TypeImage != null)
        {
          // Every pixel with exactly this colour (cyan) becomes transparent in the cached bitmap
          // only; the stored bytes keep the colour.
          _TypeImage.MakeTransparent(Color.FromArgb(0, 255, 255));
        }
      }
    }

    private bool fIsSystem;
    public bool IsSystem
    {
      get { return fIsSystem; }
      set { SetPropertyValue("IsSystem", ref fIsSystem, value); }
    }

    private bool fIsEnable;
    public bool IsEnable
    {
      get { return fIsEnable; }
      set { SetPropertyValue("IsEnable", ref fIsEnable, value); }
    }

    private Bitmap _TypeImage;

    [NonPersistent]
    public Bitmap TypeImage
    {
      get
      {
        return _TypeImage;
      }
      set
      {
        // Routes through IconImage, so the cached bitmap is re-created from the stripped bytes
        // rather than holding the bitmap that was passed in.
        this.IconImage = CutBitmapHeader(value);
      }
    }

    private byte[] CutBitmapHeader(Bitmap in_bitmap)
    {
      MemoryStream ms = new MemoryStream();
      in_bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
      ms.Flush();

      byte[] bitmap = ms.ToArray();
      // dest has the full stream length, so after the 14-byte copy its last 14 bytes stay zero;
      // when the stream is 3 bytes or shorter or does not start with 'B','M', dest is returned all
      // zeros.
      byte[] dest = new byte[bitmap.Length];

      if (bitmap.Length > 3)
      {
        if (bitmap[0] == 0x42 && bitmap[1] == 0x4D)
        {
          Buffer.BlockCopy(bitmap, 14, dest, 0, bitmap.Length - 14);
        }
      }
      return dest;
    }

    private Bitmap CreateBitmap(byte[] imageData)
    {
      // Fixed 14-byte prefix that is placed before the stored bytes so the Bitmap constructor can
      // read them as a BMP file.
      byte[] header = new byte[] { (byte)'B', 
                                   (byte)'M', 
                                   (byte)54, 
                                   (byte)3, 
                                   (byte)0, 
                                   (byte)0, 0, 0, 0, 0, 
                                   (byte)54, 
                                   (byte)0, 0, 0};
      // Null data produces no bitmap.
      if (imageData == null)
      {
        return null;
      }
      int datalength = 0;
      if (imageData != null)
      {
        datalength = imageData.GetLength(0);
      }
      // The buffer is the header plus the data, e.g. 40 bytes of data give a 54-byte stream.
      byte[] converted = new byte[datalength + header.GetLength(0)];

      header.CopyTo(converted, 0);
      if (imageData != null)
      {
        imageData.CopyTo(converted, header.GetLength(0));
      }

      // The Bitmap constructor throws if the combined bytes are not a readable image, and that
      // exception reaches the IconImage setter.
      return new Bitmap(new MemoryStream(converted));
    }

    public ContactType(Session session) : base(session) { }

    public ContactType() : base(DevExpress.Xpo.Session.DefaultSession) { }

    public override void AfterConstruction()
    {
      base.AfterConstruction();
    }
  }
}
