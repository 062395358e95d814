/*
 * Holds one case-goods record: a case product code linked to a product code and name, with its
 * quantity per case, unit price and cost. All values are set once in the constructor and then read
 * or replaced through plain get/set properties. Nothing is checked or derived, so the fields keep
 * whatever the caller passes, including null names or zero and negative numbers.
 */
namespace HSConv
{
    class C_CaseGoods
    {
        private string strCaseGCD;          //ケース商品コード
        private string strGCD;              //商品コード
        private string strGName;            //商品名
        private int iIrisu;                 //入数
        private int iUnitPrice;             //単価
        private int iGenka;                 //原価


        public C_CaseGoods(
                           string pCaseGCD,
                           string pGCD,
                           string pGName,
                           int pIrisu,
                           int pUnitPrice,
                           int pGenka
                           )
        {
            this.strCaseGCD = pCaseGCD;
            this.strGCD = pGCD;
            this.strGName = pGName;
            this.iIrisu = pIrisu;
            // Unit price and cost are assigned through their properties while the rest go straight
            // to fields; those properties only store the value, so the result is the same.
            this.IUnitPrice = pUnitPrice;
            this.IGenka = pGenka;
        }

        public string StrCaseGCD
        {
            get { return strCaseGCD; }
            set { strCaseGCD = value; }
        }

        public string StrGCD
        {
            get { return strGCD; }
            set { strGCD = value; }
        }

        public string StrGName
        {
            get { return strGName; }
            set { strGName = value; }
        }

        public int IIrisu
        {
            get { return iIrisu; }
            set { iIrisu = value; }
        }

        public int IGenka
        {
            get { return iGenka; }
            set { iGenka = value; }
        }

        public int IUnitPrice
        {
            get { return iUnitPrice; }
            set { iUnitPrice = value; }
        }
    }
}
