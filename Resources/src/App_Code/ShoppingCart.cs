/*
 * Holds a shopper's cart as a serializable table of lines keyed by product ID, each line holding a
 * name, a unit price, an identifier string and a quantity. Adding a product that is already
 * present raises its quantity instead of adding a second line, while editing sets a quantity
 * outright. The total is recomputed from the lines on every read.
 */
using System;
using System.Collections;

[Serializable]
public class ShoppingCart
{
	public ICollection CartItem
	{
		get
		{
            return _CartItem.Values;
		}
	}
	//购物订单总价
	public decimal TotalPrice
	{
		get
		{
			decimal mSum=new decimal(0);
            foreach (CartItem item in _CartItem.Values)
			{
				// Example: 2 × 9.50 plus 1 × 3.00 gives 22.00. An empty cart gives 0.
				mSum+=item.aPrice * item.aQuantity;
			}
			return mSum;
		}
	}
	//清空购物车
	public void ClearCart()
	{
		_CartItem.Clear();
	}
	//购物车中添加商品

	public void  AddItem(int aProductID, string aPname , decimal aPrice, string guid)
	{
            // Hashtable returns null for an absent key, which is how a new product is detected.
            CartItem current = (CartItem)_CartItem[aProductID];
            if (current == null)
            {
				_CartItem.Add(aProductID, new CartItem(aProductID, aPname,aPrice,guid));
            }
            else
            {
                // For an existing line the passed name, price and guid are ignored; only the
                // quantity changes.
                current.aQuantity += 1;
                _CartItem[aProductID] = current;
            }
	}
	//修改购物车中购物信息
	public void  EditItem(int aProductID, int aQuantity)
	{
        // A product that is not in the cart is left alone and no line is created. The quantity is
        // stored as given, including 0 or negative values.
        foreach (CartItem aCartItem in _CartItem.Values)
        {
            if (aProductID == aCartItem.aProductID) aCartItem.aQuantity = aQuantity;
        }
	}
	//购物车中删除购物项目
    public void Remove(int aProductID)
    {
        CartItem item = (CartItem)_CartItem[aProductID];
        // Returns without change when the product is not in the cart.
        if (item == null) return;
        for (int i = 1; i <= _CartItem.Count; i++)
        {
            _CartItem.Remove(aProductID);
        }
    }
    /// <summary>
    /// Public so that Global's migration can enumerate the lines directly; the keys are int product
    /// IDs and the values are CartItem.
    /// </summary>
    public Hashtable _CartItem = new Hashtable();

}
[Serializable]
public class CartItem
{
	private int _aProductID = 0;
	private string _aPname;
	private decimal _aPrice;
    private string _Guid;
	private int _aQuantity = 1;
	public int aProductID 
	{
		get
		{
			return _aProductID;
		}
	}
	public string aPname
	{
		get
		{
			return _aPname;
		}
	}
	public decimal aPrice
	{
		get
		{
			return _aPrice;
		}
	}

	public int aQuantity 
	{
		get 
		{
			return _aQuantity;
		}
		set 
		{
			_aQuantity = value;
		}
	}
    public string Guid
    {
        get
        {
            return _Guid;
        }
    }
	/// <summary>
	/// This overload leaves Guid null.
	/// </summary>
	public CartItem(int aProductID,string aPname,decimal aPrice )
		{
		_aProductID=aProductID;
		_aPname=aPname;
		_aPrice=aPrice;
		_aQuantity=1;
	}

    public CartItem(int aProductID, string aPname, decimal aPrice, string guid)
    {
        _aProductID = aProductID;
        _aPname = aPname;
        _aPrice = aPrice;
        _Guid = guid;
        _aQuantity = 1;
    }


	
}
