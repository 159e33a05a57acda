public enum Location {MainMenu, Garage, Preview, Pause, MissionEnd, Quit, MoreGames}
