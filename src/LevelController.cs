public class LevelController {

	//1-based: level 1 is the first
	public static int SelectedLevel = 1;
}
