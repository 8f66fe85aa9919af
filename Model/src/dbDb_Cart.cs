/*
 * Holds one cart line with a product number, price, quantity and cart flag, all stored unchanged
 * by plain properties.
 */
namespace Model{
  public class dbDb_Cart{
		private int _UniqueID;
		private int _aProductID;
		/// <summary>
		/// Price is text, so multiplying quantity by price needs the caller to parse it first, and
		/// nothing here checks its format.
		/// </summary>
		private string _aPrice;
		private int _aQuantity;
		private bool _aIsShoppingCart;
		private string _errormsg;

		public int UniqueID
		{
			set{ _UniqueID=value;}
			get{return _UniqueID;}
		}
		
		
		public int aProductID
		{
			set{ _aProductID=value;}
			get{return _aProductID;}
		}
		
		
		public string aPrice
		{
			set{ _aPrice=value;}
			get{return _aPrice;}
		}
		
		
		public int aQuantity
		{
			set{ _aQuantity=value;}
			get{return _aQuantity;}
		}
		
		
		public bool aIsShoppingCart
		{
			set{ _aIsShoppingCart=value;}
			get{return _aIsShoppingCart;}
		}
		
		
		public string ErrorMsg
		{
			set{ _errormsg=value;}
			get{return _errormsg;}
		}
	}
}
