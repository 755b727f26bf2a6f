/*
 * Dictionary entry that copies its Name and Id from a static Portfolios list, whose contents come
 * from whatever was assigned through the setter.
 */
using System;
using System.Linq;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld.DatabaseModels
{
    [Serializable]
    public class PortfolioDictionary : DataModelDictionaryBase
    {
        #region [bit] Methods
        public override void Initialize(int id)
        {
            // Portfolios must be assigned first: LoadPortfolios returns null and its result is not
            // kept, so with nothing set FirstOrDefault throws ArgumentNullException.
            var portfolio = Portfolios.FirstOrDefault(x => x.Id == id);

            // An unknown id leaves Name and Id as they were.
            if (portfolio == null)
            {
                return;
            }

            Name = portfolio.Name;
            Id = portfolio.Id;
        }
        #endregion

        private static PortfolioDictionary[] _portfolios;
        public static PortfolioDictionary[] Portfolios
        {
            get
            {
                if (_portfolios == null)
                {
                    return LoadPortfolios();
                }
                else
                {
                    return _portfolios;
                }
            }
            set { _portfolios = value; }
        }

        #region [bit] Queries
        private static PortfolioDictionary[] LoadPortfolios()
        {
            return null;
        }
        #endregion
    }
}
