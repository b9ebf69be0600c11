// Loaded on demand by ExampleJsInterop; returns what the user typed, or null when cancelled.
export function showPrompt(message) {
    return prompt(message);
}
