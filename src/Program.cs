// Starts the program by calling _SmallBasicProgram._Main once.
_SmallBasicProgram._Main();
