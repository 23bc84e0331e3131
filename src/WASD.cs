using UnityEngine;

/// <summary>
/// Player control for keys and touch: lane changes, jumps, door and enemy contact, and the banner
/// toggle.
/// </summary>
public class WASD : MonoBehaviour {
	//Клипы котрые проигрует игрок в проессе игры
	public AudioClip JumpClip;
	public AudioClip DeathClip;
	public AudioClip HitClip;
	public AudioClip Runclip;
	public AudioClip DoorClip;
	
	//Переменные игрока
	public int LRLine;    //строка для определения позиции игрока (справа,слева,прямо)
	public float LRSpeed;  //скорость бега влево-вправо 
	public float Speed;    //скорость бега вперед
	public bool Jump;      //состояние прыжка
	public float JumpForse;//сила прыжка
	public int GameStart;  //бег вперед и бег
	public bool JumpButtonTap;//кнопка прыжка 
	public int Position = 1; //позиция бега вправо-влево(-1-слева,1-справа)
	public float inputx;
	public float inputy;
	public bool MoveEnd = true; //Движение влево-вправо закончилось
	public bool ChangePos = true; //Позиция изменилась
	/// <summary>
	/// Checked every frame, so the banner follows this flag at once.
	/// </summary>
	public bool Load = true; //для показа рекламы 

	private AdMobPlugin Plugin;
	
	//Скрипты
	private Prop Data;
	private WASD PlayerScript; 
	
	void Start () 
	{		
		Data = GameObject.Find("Prop").GetComponent<Prop>();
		// Other scripts call moves through the "Player" object, so the player object must carry
		// this script.
		PlayerScript = GameObject.Find("Player").GetComponent<WASD>();
		Plugin = GameObject.Find("AdMobPlugin").GetComponent<AdMobPlugin>();
	}
	
	//Обновление состояния - нажатия
	void Update () 
	{	
		if(Load == true)
		{
		     Plugin.Show();
		}
		else
		{
		     Plugin.Hide();
		}
		
		if(Data.Pause == false && Data.Alive == true)
		{ 
			inputx = Input.GetAxisRaw("Horizontal");//Получаем данные нажатия клавиш клавиатуры A/D
		    inputy = Input.GetAxisRaw("Vertical");//Получаем данные нажатия клавиш клавиатуры W/S
			
		    // GetAxisRaw gives whole -1, 0 or 1 for keys; an axis held for several frames repeats
		    // the move every frame, but lane moves are no-ops while Position already matches, and a
		    // jump while one is under way.
		    if(inputx == 1) //Дижение вправо
		    {
		        PlayerScript.MoveRight();
		    }
		    if(inputx == -1) //Дижение влево
		    {
		        PlayerScript.MoveLeft();
		    }
		    if(inputy == 1) //Прыжок
		    {
		        PlayerScript.MoveJump();
		    }
			if(inputy == -1) //Увеличиваем силу взаимодействия с землёй (приземление)
		    {
				PlayerScript.MoveDown();
		    }
		} 
	}
	
	void FixedUpdate ()//Дижение игрока
	{
		//Пауза
		if(Data.Pause == false)
		{
			
		    // On death speed goes to 0; until SaveCase is true the body moves 3 forward on z every
		    // physics step.
		    if(Data.Alive == false) //Если игрок умер - анимация и сбежание без кейсов до точки схогревания
		    {
		        Data.Speed = 0; //Остановка
				animation.CrossFade("idle_ready"); //Анимация
		        if(Data.SaveCase == false) //Если кейсы не сохранены уносим игрока
				{
					transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+3); //Сбегание			 
				}
				rigidbody.mass = 20;//Увеличиваем массу
				rigidbody.drag = 2.5f;//Добавляем трение
		    }
			
			
		    Data = GameObject.Find("Prop").GetComponent<Prop>();
		    Speed = Data.Speed; //Скорость бега
		    if(GameStart == 0) //Если игра не началась анимация на месте
		    {
		        animation.CrossFade("idle_ready");//Анимация
		    }
		
			
		    // Past 0.8 either side the body is frozen on x and set back to 0.7 in, and sideways
		    // push stops.
		    if(transform.position.x < -0.8f) //Если игрок столкнулся с левой стенкой
		    {
		       rigidbody.constraints = RigidbodyConstraints.FreezePositionX; //Замарозка движения влево-вправо
		        
		       rigidbody.MovePosition(new Vector3(-0.7f, transform.position.y, transform.position.z)) ; //Позиция
		       rigidbody.mass = 0.3f;//Масса
		        
		       rigidbody.WakeUp();//Появления из-за стены 
		        
		       LRLine = 0;//Позиция прямо
		       animation.CrossFade("run");//Анимация
			   MoveEnd = true;
		    }
		    else if(transform.position.x > 0.8f)//Если игрок столкнулся с правой стенкой
		    {
		        
		       rigidbody.Sleep();//засинение
		
		       rigidbody.constraints = RigidbodyConstraints.FreezePositionX;//Замарозка движения влево-вправо
		        
		       rigidbody.MovePosition(new Vector3(0.7f, transform.position.y, transform.position.z)) ;//Позиция(на сколько протолкнуть игрока обратно)
		       rigidbody.freezeRotation = true;//Замарозка вращения относительно своей оси
		        
		       rigidbody.WakeUp();//Появления из-за стены
		       
		       LRLine = 0; //Позиция прямо
		       animation.CrossFade("run");//Анимация
			   MoveEnd = true;
		    }
		    
		
		    if(Jump == false) //Если не совершаем прыжок
		    {
		        // Sideways push uses LRLine only through the Lerp with t 50, which clamps to 1, so
		        // the target value alone is used. Forward push is zero until MoveStart sets
		        // GameStart to 1.
		        rigidbody.AddForce(new Vector3(Mathf.Lerp(transform.position.x,LRLine * LRSpeed * Time.deltaTime,50.0f), 0, Speed * GameStart));//Скорость бега вперёд-назад
		        JumpForse = 15.0f; //Присваиваем силу прыжка
		    }
		    else //Если совершаем прыжок
		    {	
		        // Above y 1.5 the force flips downward and shrinks by 1.1 each step: 15 gives
		        // -13.6, then -12.4.
		        if(transform.position.y > 1.5) //Если достигли точки максимальной высоты
		        {
		           // Abs keeps the sign negative even once JumpForse is already negative.
		           JumpForse = -Mathf.Abs(JumpForse)/1.1f;//Меняем силу прыжка на обратное и постепенно уменьшаем
		        }
		        rigidbody.AddRelativeForce(new Vector3(0, JumpForse * Time.deltaTime, Speed/40 * GameStart),ForceMode.Impulse);//Показатель прыжка
		        rigidbody.AddForce(new Vector3(LRLine * LRSpeed * Time.deltaTime, 0, 0));//Скорость полёта в воздухе вправо-влево  
		        animation.CrossFade("falling");//Анимация
		    }
		    rigidbody.freezeRotation = true;//Замарозка вращения относительно своей оси   
		}
		
	}
	
	public void MoveLeft() //Двигаемся влево
	{    
	    // Does nothing if already on the left, so a held key triggers one move.
	    if(Position != -1)
		{
		   // Clears the x freeze set at the walls so the player can move sideways again.
		   rigidbody.constraints = RigidbodyConstraints.None; 
		   rigidbody.freezeRotation = true;       
		   LRLine = -1; //Позиция игрока - слева
		   Position = -1;
		   if(Jump == false)//Анимация
		   {
		        animation.CrossFade("strafe_run_left");
		   }
		   else
		   {
		        animation.CrossFade("falling");
		   }
		   MoveEnd = false; 
		}
	}
	
	public void MoveRight() //Двигаемся вправо
	{
	    // Does nothing if already on the right.
	    if(Position != 1)
		{
		    rigidbody.constraints = RigidbodyConstraints.None; 
		    rigidbody.freezeRotation = true;       
		    LRLine = 1;//Позиция игрока - справа
		    Position = 1;
		    if(Jump == false)//Анимация
		    {
		        animation.CrossFade("strafe_run_right");
		    }
		    else
		    {
		        animation.CrossFade("falling");
		    }
		    MoveEnd = false; 
		}
	}
	
	public void MoveJump() //Прыгаем
	{
	    // Does nothing mid-jump, so a held key jumps once until the player lands.
	    if(Jump == false)
	    {
	        Jump = true;//Статус прыжка
	        animation.CrossFade("falling");//Анимация
	        audio.PlayOneShot(JumpClip); //Звук
	    }
	}
	
	public void MoveStart()
	{
	    GameStart = 1;//Статус игры
	    animation.CrossFade("run");//Анимация
	}
	
	public void MoveDown()
	{
	    // Only works mid-jump; a strong downward force pulls the player to the ground quickly.
	    if(Jump == true)
	    {
	        JumpForse = -40;//Меняем резко силу прыжка  
	        animation.CrossFade("landing_roll");
	    }
	}
	
	void OnCollisionEnter(Collision Col) //Столкновение
	{	
	    // Any contact ends the jump, and leaving any collider starts one.
	    Jump = false;  //Закончился прыжок
	    animation.CrossFade("run");
	}
	
	void OnCollisionExit(Collision Col) //Отлипание от земли
	{	
	    Jump = true; //Совершаем прыжок
	}
	
	void OnTriggerEnter(Collider Col) //Столкновение с игровыми объектами и бонусами
	{
	    if(Col.tag == "Door") //Если столкнулись с дверью
	    {	
	        Col.animation.CrossFade("AutoDoor", 0.1f); //Анимация двери 
	        GameObject.Find("Map").GetComponent<Map>().IsCreateEnabled = true; //Разрешаем создание локации
	        // Each door raises speed by SpeedGlobal hundredths: 10 gives 0.1.
	        Data.Speed +=0.01f*Data.SpeedGlobal;
					
	        audio.PlayOneShot(DoorClip, 3.0f); //Звук
		}
				
	    if(Col.tag == "Enemy") //Если столкнулись с зомби
		{		
	        // Health is saved on every hit, so a quit mid-run keeps the loss.
	        if(Data.Health > 0)//Если есть здоровье - отнимаем 1 хп
		    {
			    Data.Health -= 1;
		        PlayerPrefs.SetInt("Health", Data.Health);
		        audio.PlayOneShot(HitClip);
		    }
		    // Checked after the hit, so the hit that reaches 0 kills; stored health goes back to 1
		    // for the next run.
		    if(Data.Health == 0) //Если погибли
		    {
				PlayerPrefs.SetInt("Health",1);//сброс до 1 хп
		        Data.Alive = false;//Остановили выживание
		        animation.CrossFade("idle_ready");//Анимация
				
		        audio.PlayOneShot(DeathClip); //Звук
		    }
		}
		
	    if(Col.tag == "LRWall")//Если двигаемся вправо-влево и столкнулись со стенкой
	    {
			LRLine = 0;
		}
	
	
		
	}
	
	void OnTriggerExit(Collider Col) //Выходим из локации и столкновения с дверью
	{	
	    if(Col.tag == "Door")
	    {
	        //Убираем локацию
	        GameObject.Find("Map").GetComponent<Map>().DestroyOldMap();
		 
		}
	}
}
