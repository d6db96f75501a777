using UnityEngine;

public class SpaceAnimation : MonoBehaviour
{
    public Animation alienAnim; //외계인 에니메이션

	private float timer;
	private float time;
	
	void OnEnable() //켜질때 한번 실행
	{
		alienAnim.Stop(); //시작전 에니메이션을 정지해준다

		timer = 0f; //타이머를 초기화 시켜준다
		// Integer Range excludes the max, so the wait is 15 to 29 whole seconds. Clips Alien_1 to
		// Alien_7 are used.
		time = Random.Range(15, 30); //최초 시간을 세팅해준다
	}

	
	void Update()
	{
		timer += Time.deltaTime; //타이머가 시간을 잰다

        if (timer >= time) //설정한 시간만큼 지나면
        {
            alienAnim.Play("Alien_" + Random.Range(1, 8).ToString()); //무작위 에니메이션을 재생한다
            timer = 0f; //타이머를 리셋해준다
            time = Random.Range(15, 30); //다음번 시간을 설정해준다
        }
    }
}
