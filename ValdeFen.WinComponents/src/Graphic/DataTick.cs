/*
 * Holds one data point as three strings (curve name, date and value), kept in public fields and
 * also reachable through matching read-write properties, with no parsing or validation.
 */
namespace ValdeFen.WinComponents.Graphic
{
    public class DataTick
    {
        /// <summary>
        /// Because these fields are public, writes through them and through the properties change
        /// the same storage.
        /// </summary>
        public string szCurCurve;
        public string szCurDate;
        public string szCurVal;

      public DataTick(string szCurve, string szDate, string szVal)
      {
        szCurCurve = szCurve;
        szCurDate = szDate;
        szCurVal = szVal;
      }
      /// <summary>
      /// Copies the three strings through the source's properties; the copy does not track later
      /// changes to the source, and a null argument throws.
      /// </summary>
      public DataTick(DataTick objTick)
      {
        szCurCurve = objTick.Curve;
        szCurDate = objTick.Date;
        szCurVal = objTick.Value;
      }

      public string Curve
      {
        get
        {
          return szCurCurve;
        }
        set
        {
          szCurCurve = value;
        }
      }
      public string Date
      {
        get
        {
          return szCurDate;
        }
        set
        {
          szCurDate = value;
        }
      }
      public string Value
      {
        get
        {
          return szCurVal;
        }
        set
        {
          szCurVal = value;
        }
      }
    }
}
