	/*
	 * Routes a click on this object's collider by the object's name. Some cases set
	 * GameControl.buttonclicked and load a scene. Some start a GoogleIAB purchase with an entry
	 * from OBMENOInApps.Instance.allSkus. The truck cases spend the stored score in PlayerPrefs to
	 * unlock a truck. The level cases first write static fields on selectlevel and Loading, so
	 * those values are already in place when the next scene starts.
	 */
	using UnityEngine;
	
	public class Onbtnclick : MonoBehaviour {
		
		/// <summary>
		/// The level number that nextbtn advances from. Start copies it once, so it holds the level
		/// that was current when this scene began, and each press of nextbtn adds one.
		/// </summary>
		private int nextlevel;
		void Start () 
		{
			
			nextlevel = JControlledCar.currentlevel;
		}
		
		/**
		 * This function is called when the mouse has clicked on a collider.
		 * Note: This will only get invoked if the game object has a collider associated with it.
		 */
		void OnMouseDown()
		{
			
			// The switch keys on the clicked object's own name, so one script can serve many
			// buttons. A name with no case does nothing, and the first three cases are matched but
			// have empty bodies.
			switch ( this.gameObject.name )		
			{
	
				case "facebookBTN":
				break;
	
				case "achivementbtn":
				break;
	
				case "leaderboardbtn":
				break;
		
			// Purchases pick a SKU by its position in allSkus. Index 0 is used by RemoveAdsBTN and
			// buybtn, 1 by UnlockAllTrucksBTN and buybtn1, 2 by UnlockAllLevelsBTN and buybtn3,
			// and 3 only by buybtn2.
			case "RemoveAdsBTN":
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
				print("Remove Ads BTN");
			break;
		
		case "sharebtn":
			GameConfigs2015.shareNew ();
			print("Level Complete Share");
			break;
		
		
		case "UnlockAllLevelsBTN":
			print("Unlock All Levels BTN");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
			break;
		
		case "UnlockAllTrucksBTN":
			print("Unlock All TrucksBTN");
			GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
			break;
		
		case "moregamesbtn":
			print("MoreGames");
			GameConfigs2015.moreGames();
			break;
		
		case "steeringnext":
			GameControl.buttonclicked = GameControl.Gamestates.LEVEL_SELECTION_STATE;
			Application.LoadLevel("levelselectionpage");
			break;
		
			case "steeringbtn":
				Steersetting.mee.ChangeTheDamnSprite();
			break;
		
		
			case "campos":
				print ("camposcamposcampos");
				break;
		
			case "playbtn":
				GameControl.buttonclicked = GameControl.Gamestates.contol_selection_state;
				Application.LoadLevel("steeringselection");
				break;
			case "settingsbtn":
				print("Settings");
				GameControl.buttonclicked = GameControl.Gamestates.SETTINGS_STATE;
				Application.LoadLevel("settingsnew");
				break;
		//// store new
			case "storebtn":
			GameControl.buttonclicked = GameControl.Gamestates.STORE_STATE;
			// storeEvent records which scene opened the store: 0 from Menu and 1 from
			// TruckSelection. Opening it from any other scene leaves the previous value in place.
			if(Application.loadedLevelName == "Menu")
			{
				GameControl.SharedInstance.storeEvent = 0;
			}
			
			if(Application.loadedLevelName == "TruckSelection")
			{
				
				GameControl.SharedInstance.storeEvent = 1;
			}
			Application.LoadLevel("Store");
				break;
			
			case "homebtn":
				GameControl.buttonclicked = GameControl.Gamestates.MAIN_MENU_STATE;
				JControlledCar.levelfail = false;
				print("you clicked on homebtn");
				Application.LoadLevel("menu");
				break;
		
			case "backboardbig1":
				Application.LoadLevel("LEVEL1");
				break;
			
			
			// The level arrays are zero-based, so level N reads index N-1. For example, if
			// currentlevel was 3, nextlevel becomes 4, goodscount and kkmaxtime come from index 3,
			// and the level name becomes "LEVEL4". The game then goes to truck selection rather
			// than straight into the level.
			case "nextbtn":
				JControlledCar.levelfail = false;
				nextlevel++;
				selectlevel.goodscount = selectlevel.maxgoods[nextlevel-1];
				selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[nextlevel-1];
				Loading.levelName = "LEVEL"+nextlevel;
				selectlevel.kkcurrentlevel = nextlevel;
				print("next");
				GameControl.buttonclicked = GameControl.Gamestates.VEHICLE_SELECTION_STATE;
				selectlevel.kklevelname = Loading.levelName;
				Application.LoadLevel("TruckSelection");
				break;
			
		
			// This case reloads goods and time from selectlevel.kkcurrentlevel, builds the level
			// name from JControlledCar.currentlevel, and goes through the Loading scene.
			case "replaybtn":
			print("Replay");
			JControlledCar.levelfail = false;
				selectlevel.goodscount = selectlevel.maxgoods[selectlevel.kkcurrentlevel-1];
			print(selectlevel.goodscount + "==again goods loaded in truck=level is="+selectlevel.kkcurrentlevel);
				selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[selectlevel.kkcurrentlevel-1];
				Loading.levelName = "LEVEL"+JControlledCar.currentlevel;
				GameControl.buttonclicked = GameControl.Gamestates.INGAME_STATE;
				Application.LoadLevel("Loading");
				break;
			case "buybtn":
				print("Store NoAds");
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
				break;
			case "buybtn1":
				print("Store Unlock all Trucks");
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
				break;
			case "buybtn2":
				print("Store Unlock all Trucks & Levels");
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[3]);

				break;
			case "buybtn3":
				print("Store Unlock all Levels");
				GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
				break;
		
			// The truck costs are 3000, 5000, 7000 and 9000. With a score of 4000, buying truck 2
			// stores "true" for its unlock key and leaves a score of 1000. Below the cost nothing
			// changes and no message is shown.
			case "truck2BUY":
				print("Truck 2 Buy");
				if(PlayerPrefs.GetInt(gameEnum.Score)>=3000)
				{
					PlayerPrefs.SetString(gameEnum.Truck2UnLocked,"true");
					PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)-3000);
				}
				break;
			case "truck3BUY":
				print("Truck 3 Buy");
				if(PlayerPrefs.GetInt(gameEnum.Score)>=5000)
				{
					PlayerPrefs.SetString(gameEnum.Truck3UnLocked,"true");
					PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)-5000);
				}
				break;
			case "truck4BUY":
				print("Truck 4 Buy");
				if(PlayerPrefs.GetInt(gameEnum.Score)>=7000)
				{
					PlayerPrefs.SetString(gameEnum.Truck4UnLocked,"true");
					PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)-7000);
				}
				break;
			case "truck5BUY":
				print("Truck 5 Buy");
				if(PlayerPrefs.GetInt(gameEnum.Score)>=9000)
				{
					PlayerPrefs.SetString(gameEnum.Truck5UnLocked,"true");
					PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)-9000);
				}
				break;
			}
		}
		
	}
