using UnityEngine;

public class Splash : MonoBehaviour
{
    private float timer; //타이머
    private string textureType; //디바이스에 따른 해상도 클래스
    public SpriteRenderer sprite; //기존 게임오브젝트에 달린 SpriteRenderer
    private int pixelToUnit; //PixelPerUnit를 바꾸기 위한 Unit의 값을 바꿀 Int값
    public Material splashMaterial;//Material

     
    void Awake()
    {
        TextureTypeCheck(); //디바이스별 해상도 구분하기 위한 메소드

        TextureCheck(); //텍스쳐 2D화 및 값 적용을 위한 메소드
    }

    void Update()
    {
        timer += Time.deltaTime; //타이머.

        if (timer >= 3f) Application.LoadLevel(1); //시간(3초)이 지나면 씬 이동
    }

    private void TextureTypeCheck() //디바이스별 해상도 구분
    {
        // HD uses 100 pixels per unit and UHD uses 200. For example, a 1000-px-wide image spans 10
        // units at 100 and 5 units at 200.
        if (Screen.height <= 1500) //스크린의 높이가 1500 이하 일 경우 HD화질 사용
        {
            textureType = "HD";
            pixelToUnit = 100; //Sprite의 PixelPerUnit 값을 100으로 고정한다
        }
        else //스크린의 높이가 1500 초과 일 경우 UHD화질 사용
        {
            textureType = "UHD";
            pixelToUnit = 200; //Sprite의 PixelPerUnit 값을 200으로 고정한다
        }
    }

    private void TextureCheck() //텍스쳐 2D화 및 값 적용
    {
		// Needs a TextAsset named Splash_HD or Splash_UHD under Resources. If it is absent, the
		// cast yields null and reading bytes throws.
		TextAsset textureLoad = Resources.Load("Splash_" + textureType) as TextAsset; //Splash_Type으로 텍스쳐를 가져옴
		// The 0x0 size is a placeholder; LoadImage resizes the texture to the image.
		Texture2D resultTexture = new Texture2D(0, 0, TextureFormat.ARGB32, false); //Texture2D 생성
		resultTexture.LoadImage(textureLoad.bytes); //Texture에 값 적용
		// Passing true drops the CPU-side copy, so the pixels can no longer be read afterwards.
		resultTexture.Apply(false, true); //Texture가 변경되었음을 적용한다

		Sprite resultSprite = Sprite.Create(resultTexture, new Rect(0f, 0f, resultTexture.width, resultTexture.height), new Vector2(0.5f, 0.5f), pixelToUnit); //프리팹 화를 위한 Sprite 생성, 
	   //Texture(값을 가져올 이미지) new Rect(0f, 0f, resultTexture.width, resultTexture.height)(불러올 원본의 폭), new Vecter(0.5f, 0.5f)(이미지의 위치), pixelToUnit(PixelPerUnit)
		sprite.sprite = resultSprite; //기존 게임오브젝트에 생성한 Sprite를 넣음

		splashMaterial.mainTexture = resultTexture; //기존 게임오브젝트에 새로운 Texture를 넣음
    }
}
