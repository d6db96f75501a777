/*
 * Draws one shop page, chosen by the numeric page index in shopPageNumber, by deciding which
 * direct children of shopTransform are visible and how the page's item shows its lock state. Every
 * page walks all children of shopTransform once. The page's own panel is turned on. Children named
 * Board, Button_Left and Button_Right keep whatever active state they already had. The child named
 * Button is given a sprite chosen from the page's entry in shopList and, for priced items, from
 * currentChunks. Every other child is turned off. Nothing is cached, so the screen reflects
 * shopPageNumber, shopList and currentChunks only as they were at the latest call, and a change to
 * any of them shows only after Shop runs again.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Picks the page to draw from shopPageNumber and rewrites the active state and sprites of
	/// shopTransform's children in place; it returns nothing and reads shopList and currentChunks
	/// without changing them, except on page 25, which can reset shopPageNumber. A panel whose
	/// shopList entry is neither "0" nor "1" is left as it was, and so is its button on pages 1 to
	/// 23.
	/// </summary>
	private void Shop()
	{
		// The switch matches the text form of the page index, so page 7 is matched by "7" and page
		// 12 by "12". The switch has no default, so an index with no label, such as 26 or -1,
		// changes no child at all and leaves the previous page on screen.
		switch(shopPageNumber.ToString())
		{
		case "0": // DAN
			// Page 0 reads no shopList entry and no balance: its panel is always shown and its
			// button always gets Button_Select, whatever the other fields hold.
			foreach(Transform child in shopTransform)
			{
				// Each child is handled by name alone, so the order of children in the hierarchy
				// does not change the result. Turning a child off inside the loop does not remove
				// it from shopTransform, so the loop still visits every child.
				switch(child.name)
				{
				case "Dan":
					// This panel stays on only until another page runs, where it falls into that
					// page's default branch and is turned off.
					child.gameObject.SetActive(true);	
					break;
				// The empty cases for Board and the two arrow buttons keep them out of the default
				// branch, so they are never turned off here and keep their current active state on
				// every page.
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// Button is only given a new sprite and is never turned on or off here. It
					// must carry a tk2dSprite component; without one GetComponent finds nothing
					// and the SetSprite call throws.
					child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
					break;
				default:
					// Any child not named in this switch is turned off, including the panels of
					// all other pages and the RemoveAds panel.
					child.gameObject.SetActive(false);
					break;
				}	
			}
			break;
		case "1": // DEBRA
			// Page 1 is the first priced page; its cost, written out in both tests below, is 2500
			// chunks.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Debra":
					child.gameObject.SetActive(true);
					// Page n reads shopList[n] on every page from 1 to 23 and on 25, so shopList
					// must hold at least 26 entries or page 25 indexes past its end. "0" marks an
					// item not yet owned and "1" an owned one.
					switch(shopList[1])
					{
					case "0":
						// Unlocked and Price are looked up with FindChild, which returns null when
						// no direct child has that name. Every priced panel therefore needs both
						// children, or this line throws.
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// The two tests are complements, so exactly one of the two loops runs.
						// With currentChunks at 2499 the digits turn red; at 2500 they turn white.
						if(currentChunks < 2500)
						{
							// PriceNumber sits under Price. Each of its direct children gets the
							// same tint, so every one of them needs a tk2dSprite component.
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						// This uses the same boundary as the Button case further down, so the
						// price colour and the button agree: white digits go with Button_Unlock
						// and red digits with Button_Locked.
						if(currentChunks >= 2500)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						// Once the item is owned the marker replaces the price. The digit colours
						// are left untouched because Price is hidden.
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button reads the same shopList entry as the panel above, so both reflect
					// one flag. For example, with entry "0" and 1800 chunks, 1800 < 2500 selects
					// Button_Locked.
					switch(shopList[1])
					{
					case "0":
						if(currentChunks < 2500)
						{
							// Button_Locked is chosen only while the balance is below this page's
							// cost.
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							// From 2500 chunks upward, including far higher balances, the sprite
							// is Button_Unlock.
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						// An owned item always shows Button_Select, whatever currentChunks holds.
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "2": // RED
			// Page 2 works exactly like page 1 and has the same 2500-chunk cost, so a balance of
			// 2500 shows both prices in white.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Red":
					child.gameObject.SetActive(true);
					// The flag for this page is shopList[2]; setting it to "1" switches the panel
					// from price to marker on the next call.
					switch(shopList[2])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red at 2499 chunks or fewer, white at 2500 or more.
						if(currentChunks < 2500)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 2500)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// With entry "0" and 3000 chunks, 3000 is not below 2500, so the button
					// becomes Button_Unlock.
					switch(shopList[2])
					{
					case "0":
						if(currentChunks < 2500)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "3": // HONDA
			// Pages 3 to 5 cost 5000 chunks each, so every tint test and button test on these
			// pages compares currentChunks with 5000.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Honda":
					child.gameObject.SetActive(true);
					switch(shopList[3])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// With 4999 chunks the digits turn red; with 5000 they turn white.
						if(currentChunks < 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button uses the same 5000 boundary as the panel above. For example, 2500
					// chunks is enough for pages 1 and 2 but shows Button_Locked here.
					switch(shopList[3])
					{
					case "0":
						if(currentChunks < 5000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "4": // T
			// Page 4 has the same 5000-chunk cost as page 3, so both pages switch from red to
			// white at the same balance.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "T":
					child.gameObject.SetActive(true);
					switch(shopList[4])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 5000, white from 5000 up; the second test re-checks the same
						// value instead of using an else.
						if(currentChunks < 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state comes from shopList[4] and the same 5000 threshold.
					switch(shopList[4])
					{
					case "0":
						if(currentChunks < 5000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "5": // CAT
			// Page 5 is the last page with the 5000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Cat":
					child.gameObject.SetActive(true);
					switch(shopList[5])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// At 5000 chunks exactly, the first test fails and the second passes,
						// giving white digits.
						if(currentChunks < 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 5000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// An entry of "1" in shopList[5] shows Button_Select at any balance.
					switch(shopList[5])
					{
					case "0":
						if(currentChunks < 5000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "6": // TEDDY
			// Pages 6 to 16 cost 10000 chunks each. A change to one of these costs has to be made
			// in both the tint tests and the button test of that page.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Teddy":
					child.gameObject.SetActive(true);
					switch(shopList[6])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// With 9999 chunks the digits turn red; with 10000 they turn white.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// With entry "0" and 7500 chunks, this page shows Button_Locked while pages 3
					// to 5 would show Button_Unlock.
					switch(shopList[6])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "7": // NANCY
			// Page 7 has the same layout and 10000-chunk cost as page 6.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Nancy":
					child.gameObject.SetActive(true);
					switch(shopList[7])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red while currentChunks is below 10000.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// Reads shopList[7], the same entry as the panel branch above.
					switch(shopList[7])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "8": // VAMP
			// Page 8 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Vamp":
					child.gameObject.SetActive(true);
					switch(shopList[8])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// The price colour and the button sprite both switch at 10000 chunks.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// Button_Unlock appears only from 10000 chunks up while shopList[8] is "0".
					switch(shopList[8])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "9": // SNAIL
			// Page 9 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Snail":
					child.gameObject.SetActive(true);
					switch(shopList[9])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// A balance of 12000 gives white digits here, since 12000 is not below
						// 10000.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[9].
					switch(shopList[9])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "10": // Frank
			// Page 10 is matched by the two-character label "10" and costs 10000 chunks.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Frank":
					child.gameObject.SetActive(true);
					switch(shopList[10])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 10000, white from 10000 up.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[10].
					switch(shopList[10])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "11": // Li
			// Page 11 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Li":
					child.gameObject.SetActive(true);
					switch(shopList[11])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// The tint depends only on currentChunks; the cost is not stored anywhere
						// else in this method.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[11] and the 10000 threshold.
					switch(shopList[11])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "12": // Dave
			// Page 12 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Dave":
					child.gameObject.SetActive(true);
					switch(shopList[12])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// With 10000 chunks exactly, the digits are white.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[12].
					switch(shopList[12])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "13": // Elvis
			// Page 13 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Elvis":
					child.gameObject.SetActive(true);
					switch(shopList[13])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 10000, white from 10000 up.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[13].
					switch(shopList[13])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "14": // Kim
			// Page 14 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Kim":
					child.gameObject.SetActive(true);
					switch(shopList[14])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// The tint is applied to each direct child of PriceNumber.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[14].
					switch(shopList[14])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "15": // Ninja
			// Page 15 has the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Ninja":
					child.gameObject.SetActive(true);
					switch(shopList[15])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 10000, white from 10000 up.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[15].
					switch(shopList[15])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "16": // Rick
			// Page 16 is the last page with the 10000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Rick":
					child.gameObject.SetActive(true);
					switch(shopList[16])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 10000, white from 10000 up.
						if(currentChunks < 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 10000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[16].
					switch(shopList[16])
					{
					case "0":
						if(currentChunks < 10000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "17": // Snow
			// Pages 17 to 21 cost 20000 chunks each.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Snow":
					child.gameObject.SetActive(true);
					switch(shopList[17])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// With 19999 chunks the digits turn red; with 20000 they turn white.
						if(currentChunks < 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// With entry "0" and 15000 chunks, this page shows Button_Locked even though
					// 15000 would unlock any page from 1 to 16.
					switch(shopList[17])
					{
					case "0":
						if(currentChunks < 20000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "18": // Ron
			// Page 18 has the 20000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Ron":
					child.gameObject.SetActive(true);
					switch(shopList[18])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 20000, white from 20000 up.
						if(currentChunks < 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[18].
					switch(shopList[18])
					{
					case "0":
						if(currentChunks < 20000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "19": // Jose
			// Page 19 has the 20000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Jose":
					child.gameObject.SetActive(true);
					switch(shopList[19])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 20000, white from 20000 up.
						if(currentChunks < 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[19].
					switch(shopList[19])
					{
					case "0":
						if(currentChunks < 20000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "20": // James
			// Page 20 has the 20000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "James":
					child.gameObject.SetActive(true);
					switch(shopList[20])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 20000, white from 20000 up.
						if(currentChunks < 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[20].
					switch(shopList[20])
					{
					case "0":
						if(currentChunks < 20000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "21": // Messi
			// Page 21 is the last page with the 20000-chunk cost.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Messi":
					child.gameObject.SetActive(true);
					switch(shopList[21])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);

						// Red below 20000, white from 20000 up.
						if(currentChunks < 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 20000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// The button state follows shopList[21].
					switch(shopList[21])
					{
					case "0":
						if(currentChunks < 20000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "22": // Bruce
			// Page 22 costs 100000 chunks and is the only priced page whose panel also has a Text
			// child, which must exist for FindChild to succeed.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Bruce":
					child.gameObject.SetActive(true);
					switch(shopList[22])
					{
					case "0":
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Price").gameObject.SetActive(true);
						// Text is shown and hidden together with Price, so it is visible only
						// while the item is not owned.
						child.FindChild("Text").gameObject.SetActive(true);

						// With 99999 chunks the digits turn red; with 100000 they turn white.
						if(currentChunks < 100000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.red;
							}
						}
						if(currentChunks >= 100000)
						{
							Transform priceChild = child.FindChild("Price").FindChild("PriceNumber");	

							foreach(Transform priceNumberChild in priceChild)
							{
								priceNumberChild.GetComponent<tk2dSprite>().color = Color.white;
							}
						}
						break;
					case "1":
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Price").gameObject.SetActive(false);
						// Owning the item hides Text along with the price.
						child.FindChild("Text").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					switch(shopList[22])
					{
					case "0":
						// The button switches to Button_Unlock only at 100000 chunks or more while
						// shopList[22] is "0".
						if(currentChunks < 100000)
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
						}
						else
						{
							child.GetComponent<tk2dSprite>().SetSprite("Button_Unlock");
						}
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "23": // Bird
			// Page 23 has no cost and never reads currentChunks, so the balance has no effect on
			// this page.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Bird": // FOLLOW FOR UNLOCK
					child.gameObject.SetActive(true);
					switch(shopList[23])
					{
					case "0":
						// While shopList[23] is "0", the Text child is shown in place of the
						// unlocked marker. This panel needs Unlocked and Text children but no
						// Price.
						child.FindChild("Unlocked").gameObject.SetActive(false);
						child.FindChild("Text").gameObject.SetActive(true);
						break;
					case "1":
						// An entry of "1" swaps them, showing Unlocked and hiding Text.
						child.FindChild("Unlocked").gameObject.SetActive(true);
						child.FindChild("Text").gameObject.SetActive(false);
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					switch(shopList[23])
					{
					case "0":
						// A not-yet-owned item here gets Button_Follow instead of the Locked or
						// Unlock sprites used on the priced pages.
						child.GetComponent<tk2dSprite>().SetSprite("Button_Follow");
						break;
					case "1":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Select");
						break;
					}
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "24": // Coming Soon
			// Page 24 reads no shopList entry and no balance. It shows the panel named Coming and
			// always sets Button_Locked.
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "Coming":
					child.gameObject.SetActive(true);	
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					child.GetComponent<tk2dSprite>().SetSprite("Button_Locked");
					break;
				default:
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		case "25": // Remove Ads Locked
			// On page 25 the panel is not switched on unconditionally; whether it appears depends
			// on shopList[25].
			foreach(Transform child in shopTransform)
			{
				switch(child.name)
				{
				case "RemoveAds":
					switch(shopList[25])
					{
					case "0":
						// PriceCheck runs before the panel is activated, and it runs again on
						// every call while the entry stays "0".
						PriceCheck();
						child.gameObject.SetActive(true);	
						break;
					case "1":
						// With entry "1" the panel is hidden and the page index returns to 0. This
						// call keeps running page 25's loop, so page 0's panel is drawn only on
						// the next call to Shop.
						child.gameObject.SetActive(false);	
						shopPageNumber = 0;
						break;
					}
					break;
				case "Board":
					break;
				case "Button_Left":
					break;
				case "Button_Right":
					break;
				case "Button":
					// Only entry "0" is handled here, giving Button_Buy. With "1" the button keeps
					// whatever sprite an earlier call gave it.
					switch(shopList[25])
					{
					case "0":
						child.GetComponent<tk2dSprite>().SetSprite("Button_Buy");
						break;
					}
					break;
				default:
					// As on the other pages, every unnamed child, including all item panels, is
					// turned off on this page.
					child.gameObject.SetActive(false);
					break;
				}
			}
			break;
		}
	}
}
