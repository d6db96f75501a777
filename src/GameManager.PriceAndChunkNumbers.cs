using UnityEngine;
using System.Globalization;

#if AA
using CodeStage.AntiCheat.ObscuredTypes;
#endif

using DeadMosquito.IosGoodies;
using SimpleJSON;

public partial class GameManager : MonoBehaviour {

    void PriceCheck() {
        priceNumber = price.ToString("0.00", CultureInfo.InvariantCulture);

        switch (priceNumber.Length.ToString()) {
            case "1":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "1") {
                        priceTransform.localPosition = new Vector2(0f, priceTransform.localPosition.y);
                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        if (priceText != ".") {
                            trans.localPosition = new Vector2(-0.04f, 0f);
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            trans.localPosition = new Vector2(-0.08f, -0.16f);
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "2":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "1" || trans.name == "2") {
                        priceTransform.localPosition = new Vector2(0.22f, priceTransform.localPosition.y);
                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);
                       
                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "3":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "1" || trans.name == "2" || trans.name == "3") {
                        priceTransform.localPosition = new Vector2(0.44f, priceTransform.localPosition.y);
                       
                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);
                        
                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.84f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.88f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "4":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "5" || trans.name == "6" || trans.name == "7" || trans.name == "8") {
                        trans.gameObject.SetActive(false);
                    } else {
                        priceTransform.localPosition = new Vector2(0.66f, priceTransform.localPosition.y);

                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);
                        
                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.84f, 0f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.24f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.88f, -0.16f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.28f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    }
                }
                break;


            case "5":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "6" || trans.name == "7" || trans.name == "8") {
                        trans.gameObject.SetActive(false);
                    } else {
                        priceTransform.localPosition = new Vector2(0.88f, priceTransform.localPosition.y);

                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.84f, 0f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.24f, 0f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.64f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.88f, -0.16f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.28f, -0.16f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.68f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    }
                }
                break;

            case "6":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "7" || trans.name == "8") {
                        trans.gameObject.SetActive(false);
                    } else {
                        priceTransform.localPosition = new Vector2(1.1f, priceTransform.localPosition.y);
                       
                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.84f, 0f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.24f, 0f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.64f, 0f);
                                    break;
                                case "6":
                                    trans.localPosition = new Vector2(-2.04f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.88f, -0.16f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.28f, -0.16f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.68f, -0.16f);
                                    break;
                                case "6":
                                    trans.localPosition = new Vector2(-2.08f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    }
                }
                break;

            case "7":
                foreach (Transform trans in priceTransform) {
                    if (trans.name == "8") {
                        trans.gameObject.SetActive(false);
                    } else {
                        priceTransform.localPosition = new Vector2(1.32f, priceTransform.localPosition.y);
                        
                        trans.gameObject.SetActive(true);
                        int i = short.Parse(trans.name);
                        string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        if (priceText != ".") {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.04f, 0f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.44f, 0f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.84f, 0f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.24f, 0f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.64f, 0f);
                                    break;
                                case "6":
                                    trans.localPosition = new Vector2(-2.04f, 0f);
                                    break;
                                case "7":
                                    trans.localPosition = new Vector2(-2.44f, 0f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                        } else {
                            switch (trans.name) {
                                case "1":
                                    trans.localPosition = new Vector2(-0.08f, -0.16f);
                                    break;
                                case "2":
                                    trans.localPosition = new Vector2(-0.48f, -0.16f);
                                    break;
                                case "3":
                                    trans.localPosition = new Vector2(-0.88f, -0.16f);
                                    break;
                                case "4":
                                    trans.localPosition = new Vector2(-1.28f, -0.16f);
                                    break;
                                case "5":
                                    trans.localPosition = new Vector2(-1.68f, -0.16f);
                                    break;
                                case "6":
                                    trans.localPosition = new Vector2(-2.08f, -0.16f);
                                    break;
                                case "7":
                                    trans.localPosition = new Vector2(-2.48f, -0.16f);
                                    break;
                            }
                            trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                        }
                    }
                }
                break;

            case "8":
                foreach (Transform trans in priceTransform) {
                    priceTransform.localPosition = new Vector2(1.54f, priceTransform.localPosition.y);

                    trans.gameObject.SetActive(true);
                    int i = short.Parse(trans.name);
                    string priceText = priceNumber.Substring(priceNumber.Length - i, 1);
                    trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                    if (priceText != ".") {
                        switch (trans.name) {
                            case "1":
                                trans.localPosition = new Vector2(-0.04f, 0f);
                                break;
                            case "2":
                                trans.localPosition = new Vector2(-0.44f, 0f);
                                break;
                            case "3":
                                trans.localPosition = new Vector2(-0.84f, 0f);
                                break;
                            case "4":
                                trans.localPosition = new Vector2(-1.24f, 0f);
                                break;
                            case "5":
                                trans.localPosition = new Vector2(-1.64f, 0f);
                                break;
                            case "6":
                                trans.localPosition = new Vector2(-2.04f, 0f);
                                break;
                            case "7":
                                trans.localPosition = new Vector2(-2.44f, 0f);
                                break;
                            case "8":
                                trans.localPosition = new Vector2(-2.84f, 0f);
                                break;

                        }
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_" + priceText);

                    } else {
                        switch (trans.name) {
                            case "1":
                                trans.localPosition = new Vector2(-0.08f, -0.16f);
                                break;
                            case "2":
                                trans.localPosition = new Vector2(-0.48f, -0.16f);
                                break;
                            case "3":
                                trans.localPosition = new Vector2(-0.88f, -0.16f);
                                break;
                            case "4":
                                trans.localPosition = new Vector2(-1.28f, -0.16f);
                                break;
                            case "5":
                                trans.localPosition = new Vector2(-1.68f, -0.16f);
                                break;
                            case "6":
                                trans.localPosition = new Vector2(-2.08f, -0.16f);
                                break;
                            case "7":
                                trans.localPosition = new Vector2(-2.48f, -0.16f);
                                break;
                            case "8":
                                trans.localPosition = new Vector2(-2.88f, -0.16f);
                                break;
                        }
                        trans.GetComponent<tk2dSprite>().SetSprite("Shop_.");
                    }
                }
                break;
        }
    }


    void ChunkNumberCheck() {
        
        chunkNumber = currentChunks.ToString("F0");

        switch (chunkNumber.Length.ToString()) {
            case "1":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "1") {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                       
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "2":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "1" || trans.name == "2") {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "3":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "1" || trans.name == "2" || trans.name == "3") {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                       
                    } else {
                        trans.gameObject.SetActive(false);
                    }
                }
                break;

            case "4":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "5" || trans.name == "6" || trans.name == "7") {
                        trans.gameObject.SetActive(false);
                    } else {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                       
                    }
                }
                break;


            case "5":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "6" || trans.name == "7") {
                        trans.gameObject.SetActive(false);
                    } else {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                        
                    }
                }
                break;

            case "6":
                foreach (Transform trans in chunkNumberTransform) {
                    if (trans.name == "7") {
                        trans.gameObject.SetActive(false);
                    } else {
                        trans.gameObject.SetActive(true);
                        int i = short.Parse (trans.name);
                        string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                        trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                       
                    }
                }
                break;

            case "7":
                foreach (Transform trans in chunkNumberTransform) {
                    trans.gameObject.SetActive(true);
                    int i = short.Parse (trans.name);
                    string chunkText = chunkNumber.Substring (chunkNumber.Length - i, 1);
                    trans.GetComponent<tk2dSprite> ().SetSprite ("Shop_" + chunkText);
                }
                break;
        }
    }



}
