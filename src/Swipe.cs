using UnityEngine;

/// <summary>
/// Turns the first touch into one move when the finger lifts; only the longer axis counts.
/// </summary>
public class Swipe : MonoBehaviour {
	
	public float minSwipeDistY; // минимальная дистанция swipe для того чтобы движение регистрировалось
    public float minSwipeDistX;
    private Vector2 startPos; // стартовая позиция где было впервые обнаружено движение
	
	private Prop Data;
	
	void Start()
	{
		Data = GameObject.Find("Prop").GetComponent<Prop>();
	}
	
	void Update()
	{
		if (Data.Alive == true && Input.touchCount>0)
		{
			 Touch touch = Input.touches[0];
		     switch (touch.phase)
		     {
		        // обнаружение начала прикосновения
		        case TouchPhase.Began:
		            // Start point is kept from Began; an Ended touch with no Began in this object
		            // uses the last stored point.
		            startPos = touch.position;
		            break;

		        // само окончание прикосновения
		        case TouchPhase.Ended: 
		            //текущая позиция = позиция самого первого прикосновения, произошедшего на экране в текущем кадре
		            float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude; 
		            // Distances on each axis, in screen pixels.
		            float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
			
		            // если дистанция по оси Y > за дистанцию по оси Х
		            // т.е. свайп больше вертикальный чем горизонтальный 
		            // и длина вертикального свайпа если > minSwipeDistY
		            if (swipeDistVertical > swipeDistHorizontal && swipeDistVertical > minSwipeDistY)
		            {
		                // определяем направляление свайпа по оси Y
		                float direction = Mathf.Sign(touch.position.y - startPos.y);
			
		                // Upward on screen jumps, downward drops.
		                if (direction > 0)
		                {
							GameObject.Find("Player").GetComponent<WASD>().MoveJump();
		                }
		                else if (direction < 0)
		                {
							GameObject.Find("Player").GetComponent<WASD>().MoveDown();
		                }
		            }
					
					
			
		            // если дистанция по оси Х > за дистанцию по оси Y
		            // т.е. свайп больше горизонтальный чем вертикальный 
		            // и длина горизонтального свайпа если > minSwipeDistX
		            if (swipeDistHorizontal > swipeDistVertical && swipeDistHorizontal > minSwipeDistX)
		            {
		                // определяем направляление свайпа по оси Х
		                float direction = Mathf.Sign(touch.position.x - startPos.x);
			
		                // Rightward swipe moves right, leftward moves left.
		                if (direction > 0)
		                {
		                    //ВПРАВО
							GameObject.Find("Player").GetComponent<WASD>().MoveRight();
		                }
		                else if (direction < 0)
		                {
		                    //ВЛЕВО
							GameObject.Find("Player").GetComponent<WASD>().MoveLeft();
		                }
		            }
		        break;
		    }
	    }
	}
}
