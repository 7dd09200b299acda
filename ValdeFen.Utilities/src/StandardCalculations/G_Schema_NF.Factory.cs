namespace ValdeFen.Utilities.StandardCalculations
{
    public partial class G_Schema_NF
    {
        /// <summary>
        /// Creates the geometry object of a type (see BaseCalcMethod.GetGeometryClassObject).
        /// </summary>
        public static IStdProfiles GetGeoClassObject(ValdeFen.Common.Config.Geometries nType)
        {
            // The geometry object comes from BaseCalcMethod. This only passes the type on.
            return BaseCalcMethod.GetGeometryClassObject(nType);
        }
    }
}
