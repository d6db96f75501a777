using UnityEngine;

/// <summary>
/// Listens to GoogleIABAgent's static events while enabled. Only a bought remove-ads product changes
/// the game; a failed purchase just logs when debug is true.
/// </summary>
public class GoogleIABListener : MonoBehaviour
{
	public GameManager gameManager;




	/////////////////////////////////////////////////////////////////////////////
	public bool debug = true;

	/// <summary>
	/// Static, so it is shared by every instance. It is passed by reference so RetainGameObject can
	/// read and update it.
	/// </summary>
	private static bool _instanceFound = false;


	private void Awake()
	{
		GoogleIABAgent.RetainGameObject( ref _instanceFound, this.gameObject, null );
		GoogleIAB.Instance();
	}


	/// <summary>
	/// Every handler added here must be removed in OnDisable.
	/// </summary>
	private void OnEnable()
	{
		GoogleIABAgent.OnPurchaseSucceeded += OnPurchaseSucceeded;
		GoogleIABAgent.OnPurchaseFailed += OnPurchaseFailed;
	}


	private void OnDisable()
	{
		GoogleIABAgent.OnPurchaseSucceeded -= OnPurchaseSucceeded;
		GoogleIABAgent.OnPurchaseFailed -= OnPurchaseFailed;
	}
	/////////////////////////////////////////////////////////////////////////////




	/// <summary>
	/// Only the product that page 25 of the shop buys removes the ads.
	/// </summary>
	private void OnPurchaseSucceeded(string productId)
	{
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnPurchaseSucceeded() Fired. productId: " + productId );

		switch (productId)
		{
			case "removeads_kungfuman":
				gameManager.RemovedAd();
				break;
		}
	}


	private void OnPurchaseFailed(string productId, string err)
	{
		if ( debug == true ) Debug.Log( this.GetType().ToString() + " - OnPurchaseFailed() Fired. productId -> " + productId + ", Error -> " + err );
	}
}
