/*
 * Portfolio lookup list whose shared array can be assigned through the Portfolios setter.
 * Initialize copies Name and Id from the portfolio with the given id.
 */
using System;
using System.Linq;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel.DatabaseModels
{
    [Serializable]
    public class PortfolioDictionary : DataModelDictionaryBase
    {
        private static PortfolioDictionary[] _portfolios;

        public static PortfolioDictionary[] Portfolios
        {
            // While the backing field is null, each read calls LoadPortfolios again, because its
            // result is not stored in the field.
            get
            {
                if (_portfolios == null)
                    return LoadPortfolios();
                return _portfolios;
            }
            set
            {
                _portfolios = value;
            }
        }

        public override void Initialize(int id)
        {
            var obj = Portfolios.FirstOrDefault(x => x.Id == id);
            if (obj == null)
                return;

            Name = obj.Name;
            Id = obj.Id;
        }

        private static PortfolioDictionary[] LoadPortfolios()
        { return null;
        }
    }
}
