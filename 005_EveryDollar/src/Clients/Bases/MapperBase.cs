/*
 * Mapper base offering GetId, which returns a URN's last colon-separated segment: "a:b:42" gives
 * "42".
 */
namespace EveryDollar.Clients.Bases
{
    public class MapperBase
    {
        public MapperBase() { }

        protected string GetId(string urn)
        {
            var idParts = urn.Split(':');

            return idParts[idParts.Length - 1];
        }
    }
}
