public enum State {Finish, Restart}
