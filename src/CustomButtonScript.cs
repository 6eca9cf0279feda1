/*
 * Connects a UI button's click to copying this button's own sprite or colour onto target images,
 * picked by three flags. isBoard applies to every image in img, isSelfImage sets soloImage and the
 * flyer, and otherwise the sprite goes to img and to the manager's selected cane part inexOfPart,
 * marking that cane in progress. Each click first plays sound 3.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class CustomButtonScript : MonoBehaviour {
    public int inexOfPart;
    public Sprite sprt;
    public Image[] img;
    public Image soloImage;
    public Image flyer;
    public bool isSelfImage;
    public bool isColorPanel;
    public bool isBoard;
    private Button MyButton;
    void Start () {
        MyButton = transform.GetComponent<Button>();
        if (MyButton) {
            MyButton.onClick.AddListener(() => {
                OnClickedCustom();
            });
        }
    }
	

    void Update () {
	
    }
    void OnClickedCustom() {
        AudioHandler.ado.PlayerA(3);
        // isBoard wins over isSelfImage; isColorPanel does not return, so its colour copy is
        // followed by ImageSetter.
        if(isBoard) {
            SameImageForMultiple();
            return;
        }
        if (isSelfImage) {
            ImageSetterSolo();
            return;
        }
        if (isColorPanel) {
            ImageColorSetter();
        }
        
        
        ImageSetter(img);
    }
    void SameImageForMultiple() {
        foreach (Image imag  in img) {
            // In board mode the colour panel copies only the colour, while self-image mode uses
            // sprt instead of this button's sprite.
            if (isColorPanel) {
                imag.color = GetComponent<Image>().color;
            } else if (isSelfImage) {
                imag.color = Color.white;
                imag.sprite = sprt;
            }else {
                imag.color = Color.white;
                imag.sprite = GetComponent<Image>().sprite; 
            }
        }
    }
    void ImageSetterSolo() {
        soloImage.sprite = GetComponent<Image>().sprite;
        flyer.sprite = sprt;
    }
    void ImageColorSetter() {
        soloImage.color = GetComponent<Image>().color;
    }
    void ImageSetter(Image[] image) {
        

        foreach (Image img  in image) {
            img.sprite = GetComponent<Image>().sprite;
            // These manager updates repeat once per element of image with the same values.
            CoolSchoolManager.manager.GetPart(inexOfPart).sprite = GetComponent<Image>().sprite;
            CoolSchoolManager.manager.GetPart(inexOfPart).color = Color.white;
            print(CoolSchoolManager.manager.GetPart(inexOfPart).transform.parent.name);
            // The selected part's parent names the cane: a part under "Cane 2" sets progress[1];
            // other names set nothing.
            switch (CoolSchoolManager.manager.GetPart(inexOfPart).transform.parent.name) {
                case "Cane 1":
                    CoolSchoolManager.progress[0] = true;
                    break;
                case "Cane 2":
                    CoolSchoolManager.progress[1] = true;
                    break;
                case "Cane 3":
                    CoolSchoolManager.progress[2] = true;
                    break;

            }
            // Part 0 is the right hand, so picking it also gives the left hand, part 1, the same
            // sprite.
            if (inexOfPart == 0) {
                CoolSchoolManager.manager.GetPart(1).sprite = GetComponent<Image>().sprite;
                CoolSchoolManager.manager.GetPart(1).color = Color.white;
            }
            img.color = Color.white;
            
        }
    }
}
